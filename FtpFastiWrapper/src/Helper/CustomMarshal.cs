/*
 * Copies data out of native memory into managed lists and arrays, given a start pointer and an
 * element count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FtpFastiWrapper.Helper
{
    internal static class CustomMarshal
    {
        public static List<TStruct> IntPtrToStucts<TStruct>(IntPtr structPointer, Int32 structCount)
            where TStruct : struct
        {
            var result = new List<TStruct>();
            if (structCount > 0)
            {
                var size = Marshal.SizeOf(typeof(TStruct));
                // Elements are read at a fixed stride equal to the struct's marshaled size. For
                // example, with size 24 and count 3, reads start at pointer+0, +24 and +48. A
                // count of 0 or less yields an empty list without touching the pointer.
                var val = structPointer.ToInt64();
                for (var i = 0; i < structCount; i++)
                {
                    var res = new IntPtr(val + (size * i));
                    var item = (TStruct)Marshal.PtrToStructure(res, typeof(TStruct));
                    result.Add(item);
                }
            }

            return result;
        }

        public static List<String> PtrToArrayString(IntPtr pointer, Int32 arrayCount)
        {
            var managedObjects = new List<String>(arrayCount);
            for (var i = 0; i < arrayCount; i++)
            {
                // The pointer is treated as an array of pointers to ANSI strings, each slot
                // IntPtr.Size bytes wide.
                managedObjects.Add(Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(pointer, i * IntPtr.Size)));
            }

            return managedObjects;
        }

        public static Byte[] PtrToBytes(IntPtr pointer, int offset, int length)
        {
            // The callers here always pass offset 0, so the result is a copy of the first length
            // bytes.
            var data = new Byte[length - offset];
            Marshal.Copy(pointer, data, offset, length);
            return data;
        }
    }
}
