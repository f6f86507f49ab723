using System;
using System.Runtime.InteropServices;

namespace PrinterDiagnosticTool
{
    class Program
    {
        /// <summary>
        /// Returns a native pointer instead of string so the caller can copy the text, then release
        /// it through fenlefen_FreeString.
        /// </summary>
        [DllImport("FenlefenWin32Lib.dll",
               CallingConvention = CallingConvention.Cdecl,
               CharSet = CharSet.Ansi)]
        private static extern IntPtr fenlefen_DiagnosePrinters();

        /// <summary>
        /// Only for strings returned by fenlefen_DiagnosePrinters; pass each pointer once, after
        /// copying the text out, since the native library owns that memory.
        /// </summary>
        [DllImport("FenlefenWin32Lib.dll",
               CallingConvention = CallingConvention.Cdecl,
               CharSet = CharSet.Ansi)]
        private static extern void fenlefen_FreeString(IntPtr str);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetDllDirectory(string lpPathName);

        static void Main()
        {
            SetDllDirectory(AppDomain.CurrentDomain.BaseDirectory);
            IntPtr report = fenlefen_DiagnosePrinters();
            Console.Write(Marshal.PtrToStringAnsi(report));
            fenlefen_FreeString(report);
        }
    }
}
