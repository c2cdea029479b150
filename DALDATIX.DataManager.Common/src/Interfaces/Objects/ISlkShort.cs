/*
 * Row of Int32 Id, MessageId and ParamType with a Description and a Boolean Status; none of the
 * value-type members are nullable.
 */
using System;
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ISlkShort
    {
        Int32 Id { get; set; }
        Int32 MessageId { get; set; }
        Int32 ParamType { get; set; }
        String Description { get; set; }
        Boolean Status { get; set; }
    }
}
