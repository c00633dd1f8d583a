/*
 * Runs the same three-step update window as frmMain, but its texts come from ResManager resource
 * keys and it has a second path chosen by Program.IsBridgeVersion. In bridge mode the worker only
 * extracts the archive, counting steps in _MaxProgress and _CurrentProgress, and completion also
 * requires the bridge executable in the program folder. The last click then starts that executable
 * with arguments carrying the product, title, new version, the counters and UpdateVerifyCode;
 * otherwise it starts the client. openProcess asks for elevation on Windows NT 6 or later.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using System.Security.Principal;

namespace CYRINO.Updater
{
	public partial class frmMain6041 : Form
	{
		string _ProductTitle = "Live-Ticker";

		private UpdateMode _UpdateMode = UpdateMode.Initial;
		private bool _InError = false;

		private int _MaxProgress = 2;
		private int _CurrentProgress = 0;

		#region From Control
		public frmMain6041()
		{
			_ProductTitle = Program.Title;
			InitializeComponent();
		}
		/// <summary>
		/// When called from another thread, Invoke runs the setter on the label's thread, so a
		/// worker can call it too.
		/// </summary>
		private void setOverviewText(string Text)
		{
			if (lblOverview.InvokeRequired)
			{
				Action<string> setText = new Action<string>(setOverviewText);

				this.lblOverview.Invoke(setText, new object[] { Text });
			}
			else
			{
				this.lblOverview.Text = Text;
			}
		}


		private void picHeader_Paint(object sender, PaintEventArgs e)
		{
			System.Drawing.Graphics graphicsObj;
			graphicsObj = e.Graphics;
			using (Font font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold))
			{
				// The first header line is a resource text that is looked up again on every
				// repaint.
				graphicsObj.DrawString(ResManager.GetText("txt0379"), font, Brushes.Black, 8, 12);
				graphicsObj.DrawString(_ProductTitle, font, Brushes.Black, 8, 32);
			}

		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// Relies on the designer having stored resource keys in both buttons' Tag; a null Tag
			// would throw here.
			btnCancel.Text = ResManager.GetText(btnCancel.Tag.ToString());
			btnGo.Text = ResManager.GetText(btnGo.Tag.ToString());
			// Bridge mode uses its own overview and status texts. The normal texts take the
			// program title as their {0} argument.
			if (Program.IsBridgeVersion)
			{
				lblOverview.Text = ResManager.GetText("txt0371");
				lblSubStatus.Text = ResManager.GetText("txt0372");

			}
			else
			{
				lblOverview.Text = string.Format(ResManager.GetText("txt0386"), Program.Title);
				lblSubStatus.Text = ResManager.GetText("txt0387");
			}
		}

		#endregion

		private void btnGo_Click(object sender, EventArgs e)
		{
			switch (_UpdateMode)
			{
				case UpdateMode.Initial:
					this.lblSubStatus.Visible = true;
					this.progBar.Visible = true;
					this._UpdateMode = UpdateMode.Copy;
					// Re-entering with null arguments makes the Copy case run on the same click.
					// Copy keeps Go disabled until a completion handler enables it again.
					this.btnGo_Click(null, null);
					break;
				case UpdateMode.Copy:

					this.btnGo.Enabled = false;
					this.update();
					this.btnGo.Text = ResManager.GetText("txt0374");
					break;
				case UpdateMode.Done:
					if (this._InError == false)
					{

						var UpdateFileName = AppDomain.CurrentDomain.BaseDirectory + "LT.Client.exe";
						var ArgumentString = "";
						if (Program.IsBridgeVersion)
						{
							//From Versionsbridge, start Client again
							UpdateFileName = AppDomain.CurrentDomain.BaseDirectory + "LT.Client.VersionBridge.exe";
							// With two archive entries the bridge worker leaves _MaxProgress at 5
							// and _CurrentProgress at 4, so the bridge receives max:5 current:4.
							// Name and title are quoted, so spaces stay inside one value.
							ArgumentString = String.Format("name:\"{0}\" title:\"{1}\" version:{2} max:{3} current:{4} code:{5}", Properties.Settings.Default.ProductTitle, Program.Title, Program.NewVersionString, _MaxProgress, _CurrentProgress, Program.ConvertSecureStringToString(Program.UpdateVerifyCode));
						}


						openProcess(UpdateFileName, ArgumentString);

					}
					this.Close();

					break;
			}
		}

		/// <summary>
		/// Marshals to the UI thread when needed. On NT-based Windows with major version 6 or
		/// higher, any path containing ".exe" in any case gets the runas verb, which shows an
		/// elevation prompt. Arguments are set only when they are not empty.
		/// </summary>
		private void openProcess(string UpdateFileName, string Arguments)
		{
			if (this.InvokeRequired)
			{
				var d = new Action<string, string>(openProcess);
				this.Invoke(d, new object[] { UpdateFileName, Arguments });
			}
			else
			{
				System.Diagnostics.Process prc = new System.Diagnostics.Process();
				prc.StartInfo = new System.Diagnostics.ProcessStartInfo(UpdateFileName);
				if (!string.IsNullOrEmpty(Arguments))
				{
					prc.StartInfo.Arguments = Arguments;
				}
				//Check for WinXP
				System.PlatformID win = System.Environment.OSVersion.Platform;
				if (win == System.PlatformID.Win32NT & System.Environment.OSVersion.Version.Major >= 6)
				{
					//Vista / W7
					if (UpdateFileName.ToLower().Contains(".exe"))
					{
						prc.StartInfo.Verb = "runas";
					}
				}

				try
				{
					prc.Start();
				}
				// The user declined the elevation prompt (ERROR_CANCELLED): the form just closes.
				catch (Win32Exception ex) when (ex.NativeErrorCode == 1223) { }
			}
		}
		#region Update-Proceduere

		/// <summary>
		/// The mode is read once when the worker is wired, and both pairs of handlers set
		/// _UpdateMode to Done on completion.
		/// </summary>
		private void update()
		{
			System.ComponentModel.BackgroundWorker w = new System.ComponentModel.BackgroundWorker();
			if (Program.IsBridgeVersion)
			{
				w.DoWork += new System.ComponentModel.DoWorkEventHandler(this.doUpdate_VersionBridgePrep);
				w.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.doUpdate_VersionBridgePrepCompleted);
			}
			else
			{
				w.DoWork += new System.ComponentModel.DoWorkEventHandler(this.doUpdate);
				w.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.doUpdate_RunWorkerCompleted);

			}

			w.RunWorkerAsync();
		}

		private void doUpdate(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			if (System.IO.File.Exists(Program.UpdateArchive))
			{
				try
				{
					Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Program.UpdateArchive);
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
					zip.Password = Program.ConvertSecureStringToString(Program.ZipPWD);

					// The bar spans the entry count plus two. For three entries the maximum is 5,
					// this call shows 1, the loop shows 2, 3 and 4, and updateStatus(10, 10) then
					// fills the bar. Error calls pass 1 and 0 to empty it.
					this.updateStatus(zip.Entries.Count + 2, 1, ResManager.GetText("txt0380") + "...");
					int intCounter = 2;
					try
					{
						foreach (Ionic.Zip.ZipEntry ze in zip.Entries)
						{
							// A rejected entry stops the loop before it is written. Earlier
							// entries stay extracted and the registry value is not set.
							if (!isInsideFolder(System.AppDomain.CurrentDomain.BaseDirectory, ze.FileName))
							{
								throw new System.IO.IOException("Invalid path in update package: " + ze.FileName);
							}
							ze.ExtractWithPassword(System.AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, Program.ConvertSecureStringToString(Program.ZipPWD));
							this.updateStatus(-1, intCounter, ResManager.GetText("txt0381") + " " + ze.FileName + "...");
							intCounter = intCounter + 1;
						}

						//Registry eintragen
						using (Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ZENMERIO", true))
						{
							// A missing key makes OpenSubKey return null, so SetValue throws, as
							// it also does without write access to the machine hive. The catch
							// below marks the update failed.
							key2.SetValue(CYRINO.Updater.Properties.Settings.Default.ProductTitle + " Version", Program.NewVersionString);
						}
						this.updateStatus(10, 10, "");
					}
					catch (Exception ex)
					{
						this._InError = true;
						this.updateStatus(1, 0, "Error " + ex.Message + "...");
					}
					finally
					{
						zip.Dispose();
						zip = null;
					}
					e.Result = 0;
				}
				catch (Exception ex)
				{
					this._InError = true;
					this.updateStatus(1, 0, "Error " + ex.Message + "...");
				}
			}
			else
			{
				this._InError = true;
				this.updateStatus(1, 0, string.Format(ResManager.GetText("txt0382"), Program.UpdateArchive));
			}
		}

		/// <summary>
		/// With base C:\App, "bin\a.dll" resolves to C:\App\bin\a.dll and passes, while "..\x.dll"
		/// resolves to C:\x.dll and fails. The appended separator keeps C:\AppOld from matching
		/// C:\App.
		/// </summary>
		private static bool isInsideFolder(string BaseFolder, string EntryName)
		{
			string strBase = System.IO.Path.GetFullPath(BaseFolder);
			if (!strBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
			{
				strBase += System.IO.Path.DirectorySeparatorChar;
			}
			string strTarget = System.IO.Path.GetFullPath(System.IO.Path.Combine(strBase, EntryName));
			return strTarget.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// After an error Go stays disabled, so only Cancel or the window's close button ends the
		/// form.
		/// </summary>
		private void doUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			this._UpdateMode = UpdateMode.Done;
			if (this._InError)
			{
				this.lblOverview.Text = ResManager.GetText("txt0383");
			}
			else
			{
				this.btnGo.Enabled = true;
				this.btnGo.Focus();
				lblOverview.Text = string.Format(ResManager.GetText("txt0384"), _ProductTitle);
			}
		}

		private void doUpdate_VersionBridgePrep(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Reset first, so a failure before the archive is read leaves the counters at 3 and 1.
			_MaxProgress = 3;
			_CurrentProgress = 1;
			if (System.IO.File.Exists(Program.UpdateArchive))
			{
				try
				{
					Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Program.UpdateArchive);
					zip.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
					zip.Password = Program.ConvertSecureStringToString(Program.ZipPWD);
					_MaxProgress = zip.Entries.Count + 3; //Folder extraction, move & Prep,  files & Update for Main
					this.updateStatus(_MaxProgress, 1, ResManager.GetText("txt0380") + "...");
					_CurrentProgress = 2;
					try
					{
						foreach (Ionic.Zip.ZipEntry ze in zip.Entries)
						{
							if (!isInsideFolder(System.AppDomain.CurrentDomain.BaseDirectory, ze.FileName))
							{
								throw new System.IO.IOException("Invalid path in update package: " + ze.FileName);
							}
							ze.ExtractWithPassword(System.AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, Program.ConvertSecureStringToString(Program.ZipPWD));
							// The maximum is passed on every step, and _CurrentProgress is
							// reported before it grows, so it ends one past the last value shown.
							this.updateStatus(_MaxProgress, _CurrentProgress, ResManager.GetText("txt0385") + " " + ze.FileName + "...");


							_CurrentProgress = _CurrentProgress + 1;
						}

						e.Result = true;
					}
					catch (Exception ex)
					{
						this._InError = true;
						this.updateStatus(1, 0, "Error " + ex.Message + "...");
					}
					finally
					{
						zip.Dispose();
						zip = null;
					}
				}
				catch (Exception ex)
				{
					this._InError = true;
					this.updateStatus(1, 0, "Error " + ex.Message + "...");
				}
			}
			else
			{
				this._InError = true;
				this.updateStatus(1, 0, string.Format(ResManager.GetText("txt0382"), Program.UpdateArchive));
			}
		}

		private void doUpdate_VersionBridgePrepCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			this._UpdateMode = UpdateMode.Done;
			// Looked for in the program folder the package was extracted to, whatever the working
			// directory.
			if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "LT.Client.VersionBridge.exe") == false)
			{
				//Client-Update failed
				this._InError = true;
			}


			if (this._InError)
			{
				// This text takes the title through an @Product placeholder instead of a {0}
				// argument.
				setOverviewText(ResManager.GetText("txt0376").Replace("@Product", Program.Title));
			}
			else
			{
				this.btnGo.Enabled = true;
				this.btnGo.Focus();

				//Update done
				setOverviewText(ResManager.GetText("txt0378"));
			}
		}
		//ReportProgress
		private void updateStatus(int Max, int Value, string Text)
		{
			if (this.InvokeRequired)
			{
				Action<int, int, string> setText = new Action<int, int, string>(updateStatus);
				this.Invoke(setText, new object[] { Max, Value, Text });
			}
			else
			{
				// A zero or negative Max keeps the current maximum. Value must lie between Minimum
				// and Maximum, which every caller here keeps.
				if (Max > 0)
				{
					this.progBar.Maximum = Max;
				}
				this.progBar.Minimum = 0;

				this.progBar.Value = Value;
				this.lblSubStatus.Text = Text;
			}
		}

		#endregion


		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Runs on every close. File.Delete does not throw for a missing file, so a message appears
		/// only for other failures, such as a locked file.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				System.IO.File.Delete(Program.UpdateArchive);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


	}
}
