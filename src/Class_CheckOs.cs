/*
 * Decides where the program keeps its data and whether this machine can run it. The constructor
 * reads the OS version once into osInfo and, on major version 6 or later, copies folders from the
 * working directory into a folder under ProgramData. CheckEnable reuses that osInfo, reads .NET
 * Framework and Internet Explorer entries under HKEY_LOCAL_MACHINE and returns a status code.
 * ReadSet_ReverseInstallDateTime keeps a per-user number under HKEY_CURRENT_USER and writes it on
 * first use, so later calls return the same value.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;



namespace RensaVio
{
  //================================================================================
  public class Class_CheckOs
  {
    //WindowsのOSが使用可能か判定
    private OperatingSystem osInfo;
    /// <summary>
    /// At construction this decides InitSaveDir. On Windows major version 6 or later without OptP,
    /// it is ProgramData\rensaVio, seeded from folders in the working directory. Otherwise it is the
    /// working directory.
    /// </summary>
    public string curDir;
    public string InitSaveDir;
    string registryPosition = @"Software\RensaVio";
    string registryKey_InstallDateTime = @"key01";


    //=========================================
    public Class_CheckOs()
    {
      try {
        osInfo = Environment.OSVersion;
        curDir = Directory.GetCurrentDirectory();
        if (osInfo.Version.Major >= 6 && !Form1.CmdLineOption.OptP) {
          InitSaveDir = Environment.GetEnvironmentVariable("ProgramData") + Path.DirectorySeparatorChar + "rensaVio";
          try {
            if (!Directory.Exists(InitSaveDir)) {
              Directory.CreateDirectory(InitSaveDir);
            }
            // Only top-level folders are considered; loose files in the working directory are not
            // copied.
            string[] dirLists = System.IO.Directory.GetDirectories(curDir);
            foreach (string dir in dirLists) {
              if (dir.EndsWith(Class_BrowserManger.LocalMarkerURL) || dir.EndsWith(Form_SetExportAndPrintTemplate.SystemTemplateDir) ||
                  dir.EndsWith(Form_SetExportAndPrintTemplate.SystemPrintTemplatesDir)) {
                //ホームページ、テンプレートフォルダーは作成しない
              } else {
                // A folder that already exists under InitSaveDir is left as it is, so data saved
                // by earlier runs is not overwritten; a new one is copied with its whole tree.
                if (!System.IO.Directory.Exists(Path.Combine(InitSaveDir, Path.GetFileName(dir)))) {
                  Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(dir, Path.Combine(InitSaveDir, Path.GetFileName(dir)));
                }
              }
            }
          } catch (Exception ex) {
            // On failure the error is only shown; InitSaveDir keeps the ProgramData path and
            // startup goes on.
            MessageBox.Show("データ保管フォルダの作成に失敗しました ExceptMsg:" + ex.ToString(), "データ保管フォルダ", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        } else {
          InitSaveDir = curDir;
        }
      } catch (Exception ex) {
        // Other failures are only reported; InitSaveDir stays unassigned if the exception came
        // before either branch set it.
        MessageBox.Show("OSチェック処理内で失敗しました ExceptMsg:" + ex.ToString(), "OSチェック処理", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    //----------------------------------------------
    //　起動可能OSか結果を返す
    //－　Windows 5.0:Win2000  5.1:XP 5.2:win2003 6.0:Vista
    // return 戻り値　＝  1:OK
    //                   -1:XP・2003で Net Framework 4 未検出
    //                   -2:Ieが未インストール・バージョン取得不可・バージョンが古い
    //                    0:上記以外のOS
    public int CheckEnable()
    {
      // 0 is kept for major version 5 minor 0 and anything below 5, and those cases skip the
      // Internet Explorer check below.
      int intBack = 0;
      Form1.LogOut.LogStringOut("Class_CheckOs", "検出OS:" + osInfo.Version.Major.ToString() + "（5:Win2000 Xp 2003 6:Vista）");
      //------------------------------------------------------
      // Net frameworkの確認
      if (osInfo.Version.Major >= 6) {
        intBack = 1;
        Form1.LogOut.LogStringOut("Class_CheckOs", "OS:Vista以上");
      } else if (osInfo.Version.Major == 5 && osInfo.Version.Minor > 0) {
        // Frameworkrインストール確認
        intBack = -1;
        // From here -1 stays unless the v4 Client key reports install = 1; the 2.0, 3.0 and 3.5
        // keys are only logged and never change the result.
        RegistryKey regKeyFw2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727");
        if (regKeyFw2 != null) {
          int fwVal2 = (int)regKeyFw2.GetValue("install");
          if (fwVal2 == 1) {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Net Frame 2.0 検出");
          }
          regKeyFw2.Close();
        }
        //
        RegistryKey regKeyFw3 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0");
        if (regKeyFw3 != null) {
          int fwVal = (int)regKeyFw3.GetValue("install");            //fwVal = 1　インストールあり
          if (fwVal == 1) {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Net Frame 3.0 検出");
          }
          regKeyFw3.Close();
        }

        //
        RegistryKey regKeyFw35 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5");
        if (regKeyFw35 != null) {
          int fwVal = (int)regKeyFw35.GetValue("install");            //fwVal = 1　インストールあり
          if (fwVal == 1) {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Net Frame 3.5 検出");
          }
          regKeyFw35.Close();
        }
        //
        RegistryKey regKeyFw4 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client");
        if (regKeyFw4 != null) {
          int fwVal = (int)regKeyFw4.GetValue("install");            //fwVal = 1　インストールあり
          if (fwVal == 1) {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Net Frame 4 検出");
            intBack = 1;  //Net Frame4検出でOKとする。
          }
          regKeyFw4.Close();
        }
      }
      //------------------------------------------------------
      // Ieのバージョン確認　XPでは V8.0以上、Vista以降は V9.0以上が必要
      if (intBack == 1) {
        // The result drops to -2 first and returns to 1 only when the Version value passes the
        // check below.
        intBack = -2;
        RegistryKey regKeyIE = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Microsoft\\Internet Explorer");
        if (regKeyIE != null) {
          string ieVer = (string)regKeyIE.GetValue("Version");//--レジストリから　Version　値取得
          if (ieVer != null) {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Ie Version " + ieVer);
            // Only the number before the first dot counts: 9 or more passes on any OS, while 8
            // passes only below major version 6, so an 8.x value gives 1 on XP and -2 on Vista or
            // later.
            string[] tmp = ieVer.Split('.');
            int chkValOs = int.Parse(tmp[0]);
            int chkVal = 9;
            if (chkValOs >= chkVal) {
              intBack = 1;
            } else {
              chkVal = 8;
              if (osInfo.Version.Major < 6 && chkValOs >= chkVal) {
                intBack = 1;
              } else {
                Form1.LogOut.LogStringOut("Class_CheckOs", "Ieのveriosn が古い　XPではV8.0 以上が必要 Vista以降は V9.0以上が必要");
              }
            }
          } else {
            Form1.LogOut.LogStringOut("Class_CheckOs", "Ieのバージョンが取得できません");
          }
          regKeyIE.Close();
        } else {
          Form1.LogOut.LogStringOut("Class_CheckOs", "Ieがインストールされていません");
        }
      }
      return intBack;
    }
#region "数値読み込み・書き込み"

    //=============================================================================
    //  レジストリ　逆インストール年月日　読み込み
    //  未登録の場合は、最大値 - 現在日時(yyyyMMddHHmmss) を登録
    public string ReadSet_ReverseInstallDateTime()
    {
      string strBack = "";
      long numMax = 98765432100000;          //最大値
      bool fErr = false;

      // A missing subkey, or a value that is absent or not a QWord (the cast to long then throws),
      // sets fErr so a fresh value is written; an existing value is returned unchanged, so the
      // first stored time sticks across runs.
      RegistryKey regKey = Registry.CurrentUser.OpenSubKey(registryPosition);
      if (regKey != null) {
        try {
          strBack = ((long)regKey.GetValue(registryKey_InstallDateTime)).ToString();
        } catch (Exception) {
          fErr = true;
        }
      } else {
        Registry.CurrentUser.CreateSubKey(registryPosition);
        fErr = true;
      }
      if (fErr) {
        RegistryKey regKey2 = Registry.CurrentUser.CreateSubKey(registryPosition);
        // The yyyyMMddHHmmss text of the current local time is a 14-digit number that grows with
        // time, so subtracting it from numMax gives a value that shrinks for later times; storing
        // it as QWord lets the long cast succeed on the next read.
        long tmp = (numMax - long.Parse(DateTimeOffset.Now.ToString("yyyyMMddHHmmss")));
        regKey2.SetValue(registryKey_InstallDateTime, tmp, RegistryValueKind.QWord);
        strBack = tmp.ToString();
      }

      return strBack;
    }

#endregion

  }
}
