using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace EVTERO.Tests
{
    /// <summary>Reaches the forms' private parts as the program's own events do, and pumps messages.</summary>
    internal static class Priv
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            FieldInfo field = target.GetType().GetField(name, All);
            return (T)(field != null ? field.GetValue(target) : target.GetType().GetProperty(name, All).GetValue(target));
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(All))
                if (method.Name == name && method.GetParameters().Length == args.Length)
                    return method.Invoke(target, args);
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 15000)
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>A pad as the program creates it; closing it asks nothing while closeMessage is not "y".</summary>
        public static FrmTask1 NewPad()
        {
            ER_Data.closeMessage = "n";
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FrmTask1 pad = new FrmTask1();
            pad.Show();
            return pad;
        }

        /// <summary>A reply as a finished ping hands it to the pad; a null address is Mono's timed-out reply.</summary>
        public static PingReply Reply(IPStatus status, string address = "127.0.0.1")
        {
            return (PingReply)typeof(PingReply).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(IPAddress), typeof(byte[]), typeof(PingOptions), typeof(long), typeof(IPStatus) }, null)
                .Invoke(new object[] { address == null ? null : IPAddress.Parse(address), new byte[0], null, 0L, status });
        }

        public static int DataRows(DataGridView grid)
        {
            int count = 0;
            foreach (DataGridViewRow row in grid.Rows) if (!row.IsNewRow) count++;
            return count;
        }
    }
}
