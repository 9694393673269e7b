// Stand-in for the DYMO Label SDK's COM objects (DymoAddIn and DymoLabels) and the one DYMO
// LabelWriter they drive. A label file lists the label's object names, one a line; a printed label
// is written to standard output: the printer, the tray and each object with its text or image file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dymo
{
    public interface IDymoAddIn4
    {
        bool Open(string fileName);
        string GetDymoPrinters();
        string GetCurrentPrinterName();
        bool IsTwinTurboPrinter(string printerName);
        int GetCurrentPaperTray();
        bool StartPrintJob();
        bool Print2(int copies, bool showDialog, int tray);
        bool EndPrintJob();
    }

    public interface IDymoLabels
    {
        string GetObjectNames(bool variableOnly);
        bool SetField(string objectName, string text);
        bool SetImageFile(string objectName, string imageFile);
    }

    // The open label, shared by both objects as the SDK's are: object names in the file's order, each with its value.
    static class LabelWriter
    {
        public const string Printer = "DYMO LabelWriter Twin Turbo";
        public static int Tray = 2;
        public static List<KeyValuePair<string, string>> Objects;

        public static bool Set(string objectName, string value)
        {
            int index = Objects == null ? -1 : Objects.FindIndex(o => o.Key == objectName);
            if (index < 0)
            {
                return false;
            }
            Objects[index] = new KeyValuePair<string, string>(objectName, value);
            return true;
        }
    }

    public class DymoAddInClass : IDymoAddIn4
    {
        public bool Open(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            LabelWriter.Objects = File.ReadAllLines(fileName).Where(l => l.Trim() != "")
                .Select(l => new KeyValuePair<string, string>(l.Trim(), "")).ToList();
            return true;
        }

        public string GetDymoPrinters()
        {
            return LabelWriter.Printer;
        }

        public string GetCurrentPrinterName()
        {
            return LabelWriter.Printer;
        }

        public bool IsTwinTurboPrinter(string printerName)
        {
            return printerName.Contains("Twin Turbo");
        }

        public int GetCurrentPaperTray()
        {
            return LabelWriter.Tray;
        }

        public bool StartPrintJob()
        {
            return true;
        }

        public bool Print2(int copies, bool showDialog, int tray)
        {
            if (LabelWriter.Objects == null)
            {
                return false;
            }
            LabelWriter.Tray = tray;
            Console.WriteLine("=== {0} label(s) on {1}, tray {2}", copies, LabelWriter.Printer, tray);
            foreach (KeyValuePair<string, string> o in LabelWriter.Objects)
            {
                Console.WriteLine("[{0}] {1}", o.Key, o.Value);
            }
            Console.WriteLine("===");
            return true;
        }

        public bool EndPrintJob()
        {
            return true;
        }
    }

    public class DymoLabelsClass : IDymoLabels
    {
        public string GetObjectNames(bool variableOnly)
        {
            return LabelWriter.Objects == null ? null : string.Join("|", LabelWriter.Objects.Select(o => o.Key));
        }

        public bool SetField(string objectName, string text)
        {
            return LabelWriter.Set(objectName, text);
        }

        public bool SetImageFile(string objectName, string imageFile)
        {
            return LabelWriter.Set(objectName, imageFile);
        }
    }
}
