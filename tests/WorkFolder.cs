using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WhitePixel.Common;
using WhitePixel.WhitePixelMain.Model;
using WhitePixel.WhitePixelMain.View;
using Xunit;

// The program keeps its state in statics and its files in the working folder, which the tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WhitePixel.Tests
{
    /// <summary>Runs each test in a temporary working folder of its own.</summary>
    public abstract class WorkFolder : IDisposable
    {
        private readonly string mOldDir = Environment.CurrentDirectory;
        private readonly string mDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected WorkFolder()
        {
            Directory.CreateDirectory(mDir);
            Environment.CurrentDirectory = mDir;
        }

        public void Dispose()
        {
            foreach (Form wForm in Application.OpenForms.Cast<Form>().ToArray())
            {
                wForm.Dispose();
            }
            Environment.CurrentDirectory = mOldDir;
            Directory.Delete(mDir, true);
        }

        /// <summary>Writes WhitePixel.ini and starts the main view as Program does, then shows it.</summary>
        protected static WhitePixelMainView Start(int pTop, int pLeft, int pWidth, int pHeight)
        {
            File.WriteAllText("WhitePixel.ini", string.Format("POS = {0},{1}\r\nSIZE = {2},{3}\r\n", pTop, pLeft, pWidth, pHeight));
            return Start();
        }

        /// <summary>Starts the main view from the WhitePixel.ini in the working folder and shows it.</summary>
        protected static WhitePixelMainView Start()
        {
            // A new process starts with the position recording off.
            ComGlobal.gRecordPos = false;
            var wView = new WhitePixelMainView();
            wView.Show();
            Application.DoEvents();
            return wView;
        }

        /// <summary>Runs pAction, closes the modal box that it opens and tells whether one opened.</summary>
        protected static bool ClosesAModalBox(Action pAction)
        {
            bool wShown = false;
            var wTimer = new Timer { Interval = 300 };
            wTimer.Tick += (s, e) =>
            {
                foreach (Form wForm in Application.OpenForms)
                {
                    if (wForm.Modal)
                    {
                        wTimer.Stop();
                        wShown = true;
                        wForm.Close();
                        return;
                    }
                }
            };
            wTimer.Start();
            pAction();
            wTimer.Stop();
            return wShown;
        }

        /// <summary>The model the view built for itself.</summary>
        protected static WhitePixelMainModel Model(WhitePixelMainView pView)
        {
            return (WhitePixelMainModel)typeof(WhitePixelMainView)
                .GetField("model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pView);
        }
    }
}
