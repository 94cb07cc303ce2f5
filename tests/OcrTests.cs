using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Sample;
using VisualComponents;
using Xunit;

namespace Tests
{
    public class OcrTests
    {
        // Begins behind the licence: the form gets an engine loader holding the stand-in engine,
        // as a licensed GetEngineObject would hand back. Then the one-key start opens the image,
        // recognizes it and exports an RTF into the folder given.
        [Fact]
        public void OneKeyStartOpensRecognizesAndExportsToTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string image = Path.Combine(dir, "snap.png");
            using (Bitmap bitmap = new Bitmap(64, 32))
                bitmap.Save(image, ImageFormat.Png);
            string outDir = Directory.CreateDirectory(Path.Combine(dir, "ocr")).FullName;

            EngineLoader loader = (EngineLoader)FormatterServices.GetUninitializedObject(typeof(EngineLoader));
            typeof(EngineLoader).GetField("engine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loader, new FREngine.Engine());
            VisualComponentsForm.engineLoader = loader;

            // Any message box (an error shown by the form) is closed and makes the test fail.
            VisualComponentsForm form = new VisualComponentsForm(new[] { "bjdcbxl33-#3", image, "OneKeyOCR", outDir, "0x0407.ini" });
            string shown = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f != form) { shown = f.Text; f.Close(); break; }
            };
            timer.Start();
            try
            {
                form.Show();
            }
            finally
            {
                timer.Stop();
                VisualComponentsForm.engineLoader = null;
                form.Dispose();
            }

            Assert.Null(shown);
            string[] exported = Directory.GetFiles(outDir, "*.rtf");
            Assert.Single(exported);
            string rtf = File.ReadAllText(exported[0]);
            Assert.Contains("Pages: 1", rtf);
            Assert.Contains("snap.png, 64 x 32, recognized (English)", rtf);
            Directory.Delete(dir, true);
        }

        // Without a licence the engine refuses: EngineLoader loads FREngine.dll, binds its three
        // exports and reports the refusal's HRESULT, not a missing library or export.
        [Fact]
        public void EngineLoaderReportsTheLicenceRefusal()
        {
            Exception refusal = Record.Exception(() => new EngineLoader());
            Assert.IsType<System.Security.SecurityException>(refusal);
        }
    }
}
