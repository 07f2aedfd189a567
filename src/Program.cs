/*
 * Entry point that shows the singleton MainForm centred and runs a polling game loop until the
 * form is no longer Created. Every pass sleeps about 10 ms and pumps Windows messages. When the
 * tick count reaches the scheduled frame time, the loop calls UpdateForm with the game clock
 * timeSec and then advances that clock. After the loop it closes and disposes the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace GigaShooter
{
    static class Program
    {
        // 画面表示設定
        public const int WINDOW_WIDTH = 864;
        public const int WINDOW_HEIGHT = 486;
        /// <summary>
        /// 70 frames per second gives WAIT_TIME of about 14.29 ms and WAIT_TIME_SEC of about 0.0143
        /// s.
        /// </summary>
        public const int FRAME_NUM = 70;
        // 画面処理用スリープ時間
        public const double WAIT_TIME = 1000.0 / FRAME_NUM;
        public const double WAIT_TIME_SEC = 1.0 / FRAME_NUM;

        public const int UNIT = 16;  
        /// <summary>
        /// Derived from UNIT: 16 / 4 = 4 pixels.
        /// </summary>
        public const int MARGIN = UNIT / 4;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            MainForm mainForm = MainForm.getInstance();
            mainForm.StartPosition = FormStartPosition.CenterScreen;
            mainForm.Show();

            double time = Environment.TickCount;
            // 次フレームの時刻
            double t = time;
            t += WAIT_TIME;
            double timeSec = 0.0;

            // メインループ
            while (mainForm.Created)
            {
                if (Environment.TickCount >= t)
                {
                    // ウィンドウ更新
                    timeSec += mainForm.UpdateForm(timeSec);

                    t = Environment.TickCount;
                    // Milliseconds elapsed since the previous frame are converted to seconds.
                    // Because t is reset to the current tick first, the next frame is scheduled
                    // WAIT_TIME after this one rather than after the missed deadline.
                    timeSec += 0.001 * (t - time);
                    time = t;
                    t += WAIT_TIME;
                }

                // スリープ
                Thread.Sleep(10);
                // 画面更新
                Application.DoEvents();
            }
            // ウィンドウを閉じる
            mainForm.CloseForm();
            mainForm.Dispose();
            Console.WriteLine("Finished.");
        }
    }
}
