/*
 * Tests the updater end to end by copying the test binaries into a fresh program folder and
 * building an AES-256 zip with the updater's own password. Each test then runs the updater's Main
 * in a separate AppDomain through UpdaterDriver, which clicks through the form and returns its
 * texts and the registry version. Tests check those texts, the extracted files and the started.txt
 * that Started polls for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CYRINO.Updater;
using Microsoft.Win32;
using Xunit;

namespace CYRINO.Tests
{
    /// <summary>
    /// The updater's jobs: each run starts CYRINO.Updater.exe in its own AppDomain whose base folder is a fresh
    /// program folder, and drives the real form, under Xvfb.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cyrino-updater-" + Guid.NewGuid().ToString("N"));

        public UpdaterTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(_dir, file.Substring(bin.Length).TrimStart('/'));
                // The bridge is left out so it reaches the program folder only through the bridge
                // test's package.
                if (Path.GetFileName(file) == "LT.Client.VersionBridge.exe") continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            ClientLanguage("de-CH");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        void ClientLanguage(string Culture)
        {
            // Replaces every "de-CH" in the copied client config, so switching only works while
            // the file still holds de-CH.
            File.WriteAllText(Path.Combine(_dir, "LT.Client.exe.config"), File.ReadAllText(Path.Combine(_dir, "LT.Client.exe.config")).Replace("de-CH", Culture));
        }

        string Package(string EntryName, byte[] Content)
        {
            string archive = Path.Combine(_dir, "update.zip");
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
                // The package uses the updater's own password and AES-256 so the updater can open
                // it.
                zip.Password = Program.ConvertSecureStringToString(Program.ZipPWD);
                zip.AddEntry(EntryName, Content);
                zip.Save(archive);
            }
            return archive;
        }

        /// <summary>
        /// Runs the updater and returns the Go button's and the overview's texts at the start, the overview and
        /// sub-status texts at the end, and the version it wrote to the registry.
        /// </summary>
        string[] Run(params string[] Args)
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath(); // started from elsewhere, as from a shortcut
            // ApplicationBase makes the new domain load assemblies from the copied folder and read
            // CYRINO.Updater.exe.config from there.
            AppDomain domain = AppDomain.CreateDomain("updater", null, new AppDomainSetup { ApplicationBase = _dir + Path.DirectorySeparatorChar, ConfigurationFile = Path.Combine(_dir, "CYRINO.Updater.exe.config") });
            try
            {
                var driver = (UpdaterDriver)domain.CreateInstanceAndUnwrap(typeof(UpdaterDriver).Assembly.FullName, typeof(UpdaterDriver).FullName);
                return driver.Run(Path.Combine(_dir, "CYRINO.Updater.exe"), Args);
            }
            finally
            {
                // Unloading in finally drops the domain even when the run throws, and the working
                // directory is restored for the next test.
                AppDomain.Unload(domain);
                Environment.CurrentDirectory = cwd;
            }
        }

        string Started()
        {
            string file = Path.Combine(_dir, "started.txt");
            // Polls up to 100 times at 100 ms intervals, about 10 s, for the file to appear.
            for (int i = 0; i < 100 && !File.Exists(file); i++) Thread.Sleep(100);
            // The extra 200 ms gives the writer time to finish before the contents are read; a
            // file that never appears yields "".
            Thread.Sleep(200);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        [Fact]
        public void StandardUpdate_InstallsThePackageAndRestartsTheClient()
        {
            // The one-byte entry reads back as the text "2" checked below.
            string archive = Package("readme-2.txt", new byte[] { 50 });

            string[] texts = Run("title:Live-Ticker", "version:2.0.0", "archive:" + archive);

            // Index map for the returned texts: 0 is the Go button at start, 1 the overview at
            // start, 2 the overview at the end, 3 the sub-status at the end, and 4 the registry
            // version.
            Assert.Equal("Der Update für Live-Ticker wurde erfolgreich ausgeführt. Nach dem Schliessen wird Live-Ticker automatisch ausgeführt", texts[2]);
            Assert.Equal("2", File.ReadAllText(Path.Combine(_dir, "readme-2.txt")));
            Assert.Equal("2.0.0", texts[4]);
            Assert.Equal("LT.Client", Started());
            Assert.False(File.Exists(archive));
        }

        [Fact]
        public void EntryOutsideTheProgramFolder_IsRefusedAndNothingIsWritten()
        {
            string name = "outside-" + Guid.NewGuid().ToString("N") + ".txt";
            // A "../" entry would land in the temp folder next to the program folder. The test
            // checks that nothing lands there, that no version is written and that nothing is
            // started.
            string archive = Package("../" + name, new byte[] { 50 });

            string[] texts = Run("title:Live-Ticker", "version:2.0.0", "archive:" + archive);

            Assert.Equal("Beim Update ist ein Fehler aufgetreten. Bitte versuchen sie den Update erneut.", texts[2]);
            Assert.StartsWith("Error Invalid path in update package: ../" + name, texts[3]);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), name)));
            Assert.Equal("", texts[4]);
            Assert.False(File.Exists(Path.Combine(_dir, "started.txt")));
        }

        [Fact]
        public void MissingPackage_ShowsTheErrorText()
        {
            string archive = Path.Combine(_dir, "missing.zip");

            string[] texts = Run("title:Live-Ticker", "version:2.0.0", "archive:" + archive);

            Assert.Equal("Update-Packet " + archive + " konnte nicht gefunden werden..", texts[3]);
            Assert.False(File.Exists(Path.Combine(_dir, "started.txt")));
        }

        [Fact]
        public void BridgeUpdate_ExtractsAndStartsTheBridgeWithItsArguments()
        {
            // The real bridge from the test bin goes into the package because the constructor did
            // not copy it.
            string archive = Package("LT.Client.VersionBridge.exe", File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LT.Client.VersionBridge.exe")));

            string[] texts = Run("title:Live-Ticker 2", "version:2.0.0", "archive:" + archive, "code:AB12", "bridge:true");

            Assert.Equal("Die Vorbereitung wurde erfolgreich ausgeführt. Nach dem Schliessen wird der Update fortgesetzt.", texts[2]);
            // The bridge gets the whole title, spaces included, along with version, code and the
            // max and current values. No registry version is written in this run.
            Assert.Equal("LT.Client.VersionBridge name:Live-Ticker title:Live-Ticker 2 version:2.0.0 max:4 current:3 code:AB12", Started());
            Assert.Equal("", texts[4]);
        }

        [Fact]
        public void Texts_FollowTheClientsConfiguredLanguage()
        {
            ClientLanguage("fr-CH");

            string[] texts = Run("title:Live-Ticker", "version:2.0.0", "archive:" + Path.Combine(_dir, "missing.zip"));

            Assert.Equal(new[] { "Suivant >", "La mise à jour vers Live-Ticker va être effectuée." }, new[] { texts[0], texts[1] });
            Assert.Equal("Une erreur s'est produite lors de la mise à jour. Veuillez réessayer la mise à jour.", texts[2]);

            string config = Path.Combine(_dir, "LT.Client.exe.config");
            // Renaming the Language key leaves the client config with no language entry. The
            // button text may then be any of the listed cultures' texts.
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"Language\"", "\"Theme\""));
            texts = Run("title:Live-Ticker", "version:2.0.0", "archive:" + Path.Combine(_dir, "missing.zip"));
            Assert.Contains(texts[0], new[] { "Weiter >", "Suivant >", "Next >", "Avanti >" }); // the installed UI culture's
        }
    }

    /// <summary>
    /// Runs in the updater's AppDomain: starts its Main and, each time the form's message loop is idle, clicks
    /// through the wizard as a user would.
    /// </summary>
    public sealed class UpdaterDriver : MarshalByRefObject
    {
        const string c_VersionKey = "Live-Ticker Version";

        public string[] Run(string Exe, string[] Args)
        {
            // Removes any version left by an earlier run so texts[4] reflects only this run.
            // Passing false keeps DeleteValue from throwing when the value is absent.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ZENMERIO").DeleteValue(c_VersionKey, false);
            var texts = new List<string>();
            string overview = null;
            // step is declared before it is assigned so the lambda can unsubscribe itself.
            EventHandler step = null;
            step = (sender, e) =>
            {
                Form form = Application.OpenForms[0];
                Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                // On the first idle, the handler records the start texts and clicks Go. Later
                // idles wait until the overview text changes, which marks the end of the run.
                if (overview == null)
                {
                    overview = find("lblOverview").Text;
                    texts.Add(find("btnGo").Text);
                    texts.Add(overview);
                    ((Button)find("btnGo")).PerformClick();
                }
                else if (find("lblOverview").Text != overview)
                {
                    // Unsubscribing first keeps the end texts from being recorded on later idles.
                    Application.Idle -= step;
                    texts.Add(find("lblOverview").Text);
                    texts.Add(find("lblSubStatus").Text);
                    ((Button)find(find("btnGo").Enabled ? "btnGo" : "btnCancel")).PerformClick();
                }
            };
            Application.Idle += step;
            // This one-shot timer closes the form on its UI thread after 60 s so a wizard that
            // never finishes cannot hang the test. It is disposed once Main returns.
            using (new System.Threading.Timer(_ => Application.OpenForms[0].BeginInvoke(new Action(Application.OpenForms[0].Close)), null, 60000, Timeout.Infinite))
            {
                // Runs the updater's Main in this domain with Args and blocks until Main returns.
                AppDomain.CurrentDomain.ExecuteAssembly(Exe, Args);
            }
            // A missing value yields "" as texts[4].
            texts.Add(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ZENMERIO").GetValue(c_VersionKey) as string ?? "");
            return texts.ToArray();
        }
    }
}
