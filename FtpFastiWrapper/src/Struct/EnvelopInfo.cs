using System;
using System.Collections.Generic;

namespace FtpFastiWrapper.Struct
{
    /// <summary>
    /// Отправитель и получатели зашифрованного архива
    /// </summary>
    public class EnvelopInfo
    {
        public String Sender { get; set; }
        public List<String> Receivers { get; set; }
    }
}
