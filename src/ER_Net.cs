using System;
namespace EVTERO
{
    public class ER_Net
    {
        // Dotted IPv4 text (a.b.c.d) to its number: a*2^24 + b*2^16 + c*2^8 + d.
        // Anything that is not IPv4 text (IPv6, a host name, garbage, null) gives 0.
        public static double convertIPfromString(string ip)
        {
            if (String.IsNullOrEmpty(ip))
                return 0;
            string[] parts = ip.Trim().Split('.');
            if (parts.Length != 4)
                return 0;
            double number = 0;
            foreach (string part in parts)
            {
                if (part.Length == 0 || part.Length > 3)
                    return 0;
                foreach (char c in part)
                {
                    if (c < '0' || c > '9')
                        return 0;
                }
                int octet = Convert.ToInt32(part);
                if (octet > 255)
                    return 0;
                number = number * 256 + octet;
            }
            return number;
        }

        // The number back to dotted IPv4 text.
        public static string convertIPnumberIPstring(double number)
        {
            long value = (long)number;
            return ((value >> 24) & 255) + "." + ((value >> 16) & 255) + "." + ((value >> 8) & 255) + "." + (value & 255);
        }
    }
}
