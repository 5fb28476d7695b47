/*
 * A form whose buttons start third-party Windows tools and browser installers from a res/soft
 * folder beside the executable, downloading each one first when it is missing. The browser buttons
 * and the scan button all go through run_app, passing a relative path, an argument string chosen
 * by the quiet-install check box, and a download link. The unlocker button does its own
 * synchronous download instead. Results and errors are reported to the user only through message
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics; // Необходимо для запуска процессов

namespace WinWiz
{
    public partial class Win : Form
    {
        
        public Win()
        {
            InitializeComponent();
        }

       /// <summary>
       /// Resolves programm against Application.StartupPath, so "res/soft/chrome.exe" becomes
       /// StartupPath\res/soft/chrome.exe. That one absolute path is both the launch target and the
       /// download destination, which is why a finished download can be started at once.
       /// </summary>
       private void run_app(string programm, string arguments, string link)
        {
            programm = Path.Combine(Application.StartupPath, programm);

            // Создаем объект ProcessStartInfo
            var startInfo = new ProcessStartInfo
            {
                FileName = programm,
                Arguments = arguments,
                CreateNoWindow = true
            };

            // Если файл найден, то запускаем
            if (File.Exists(programm))
            {
                try
                {
                    Process.Start(startInfo);
                    MessageBox.Show("Успешно!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Если файл не найден, то загружаем с сайта
                try
                {
                    // DownloadFileAsync returns immediately, so the "download started" box appears
                    // while the file is still being written, and the launch happens later inside
                    // the completion handler.
                    using (WebClient wc = new WebClient())
                    {
                        // Registered before the download begins so the completion event is not
                        // missed. On error nothing is launched, and if the file is absent after a
                        // reported success, nothing is shown at all.
                        wc.DownloadFileCompleted += (sender, e) =>
                        {
                            if (e.Error != null)
                            {
                                MessageBox.Show("Ошибка: " + e.Error.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (File.Exists(programm))
                                {
                                    try
                                    {
                                        Process.Start(programm, arguments);
                                        MessageBox.Show("Успешно!");
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        };
                        // The Uri constructor throws on a malformed link, which lands in the outer
                        // catch with the download-start error message.
                        wc.DownloadFileAsync(new Uri(link), programm);
                        MessageBox.Show("Загрузка начата...", "Ждите", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при запуске загрузки: " + ex.Message);
                }
            }
            return;
        }


        private void moreutilscs_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike run_app, this blocks the UI thread until the file is fully written, then launches
        /// it with no arguments, ignoring the quiet-install check box.
        /// </summary>
        private void sup_Click(object sender, EventArgs e)
        {
            string supPath = Path.Combine(Application.StartupPath, "res/soft/SUP.exe");
            if (File.Exists(supPath))
            {
                try
                {
                    Process.Start(supPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile("https://downloads.example/tools/SUP.exe", supPath);
                        Process.Start(supPath);
                    }
                }
                catch
                {
                    // Any failure in the download or launch ends here, including a missing
                    // res/soft directory or a file that exists but cannot be started; the
                    // exception detail is dropped.
                    MessageBox.Show("Проверьте папку res, файл невозможно скачать");
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
           
        }

        private void ya_d_Click(object sender, EventArgs e)
        {
            // When checked, the switches "/S /s /q /silent" are passed to the installer as its
            // arguments; when unchecked, an empty argument string is passed and the installer runs
            // with its normal interface.
            if (quiet_check.Checked)
            {
                run_app("res/soft/yandex.exe","/S /s /q /silent","https://browser.yandex.ru/download?partner_id=PARTNER_ID&banerid=BANNER_ID");
            }
            else
            {
                run_app("res/soft/yandex.exe", "", "https://browser.yandex.ru/download?partner_id=PARTNER_ID&banerid=BANNER_ID");
            }       
        }

        private void ch_d_Click(object sender, EventArgs e)
        {
            // Same quiet-install choice as the Yandex button, with the same switch string and a
            // Chrome installer link.
            if (quiet_check.Checked)
            {
                run_app("res/soft/chrome.exe", "/S /s /q /silent", "https://dl.google.com/tag/s/appguid%3D%7B8A69D345-D564-463C-AFF1-A69D9E530F96%7D%26iid%3D%7B5FF4FE33-5458-8EE7-122E-D8727E9AD9D5%7D%26lang%3Dru%26browser%3D5%26usagestats%3D1%26appname%3DGoogle%2520Chrome%26needsadmin%3Dprefers%26ap%3Dx64-statsdef_1%26installdataindex%3Dempty/update2/installers/ChromeSetup.exe");
            }
            else
            {
                run_app("res/soft/chrome.exe","", "https://dl.google.com/tag/s/appguid%3D%7B8A69D345-D564-463C-AFF1-A69D9E530F96%7D%26iid%3D%7B5FF4FE33-5458-8EE7-122E-D8727E9AD9D5%7D%26lang%3Dru%26browser%3D5%26usagestats%3D1%26appname%3DGoogle%2520Chrome%26needsadmin%3Dprefers%26ap%3Dx64-statsdef_1%26installdataindex%3Dempty/update2/installers/ChromeSetup.exe");
            }
            
        }

        private void ff_d_Click(object sender, EventArgs e)
        {
            // Same quiet-install choice again, this time for the Firefox stub installer.
            if (quiet_check.Checked)
            {
                run_app("res/soft/firefox.exe", "/S /s /q /silent", "https://cdn.stubdownloader.services.mozilla.com/builds/firefox-stub/ru/win/e8fcb44e469329a754f99d4b206d80318968b2d9b8f8a5367d9f9e94ae7a1bd7/Firefox%20Installer.exe");
            }
            else
            {
                run_app("res/soft/firefox.exe", "", "https://cdn.stubdownloader.services.mozilla.com/builds/firefox-stub/ru/win/e8fcb44e469329a754f99d4b206d80318968b2d9b8f8a5367d9f9e94ae7a1bd7/Firefox%20Installer.exe");
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            string kvURL = "https://devbuilds.s.kaspersky-labs.com/devbuilds/KVRT/latest/full/KVRT.exe";

            // The scanner always runs with an empty argument string, whatever the quiet-install
            // check box shows.
            run_app("res/soft/KVRT.exe", "", kvURL);
        }
    }
}
