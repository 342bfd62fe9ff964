/*
 * Carries two plain integer settings, with no database mapping attributes on either.
 */
using System.Security.Cryptography;

namespace FendaRo.Model
{
    public class acceptOrderSetting
	{
        public int meituan { get; set; }

        public int eleme { get; set; }
    }
}
