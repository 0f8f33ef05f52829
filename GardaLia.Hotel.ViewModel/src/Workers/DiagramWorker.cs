/*
 * Runs a BackgroundWorker loop that sleeps for _timerValue seconds and then sends an empty
 * MessageBase under the "UpdateDiagramSource" token. The loop repeats until Terminate sets the
 * stop flag. IsWorked becomes true once the loop starts and false after Terminate.
 */
using System;
using System.ComponentModel;
using System.Threading;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.ViewModel.Workers
{
    public class DiagramWorker : IWork
    {
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();
        private int _timerValue;
        private bool _terminate;
        private bool _isWorked;

        public DiagramWorker(int timerValue)
        {
            _timerValue = timerValue;
        }

        public bool CanExecute()
        {
            return _timerValue != 0;
        }

        public void Execute()
        {
            // A second call while the loop is running is ignored.
            if (_backgroundWorker.IsBusy) return;
            _backgroundWorker.DoWork += HandlerBackgroundWorkerDoWork;
            _backgroundWorker.RunWorkerAsync();
        }

        public void Terminate()
        {
            // The flag is only checked after each sleep and send. With a value of 60, for example,
            // one more message can follow up to 60 seconds after this call.
            _terminate = true;
            _isWorked = false;
        }

        private void HandlerBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            _isWorked = true;
            while (!_terminate)
            {
                // The timer value is read as seconds.
                Thread.Sleep(TimeSpan.FromSeconds(_timerValue));
                Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.MessageBase(), "UpdateDiagramSource");
            }
        }

        public bool IsWorked
        {
            get { return _isWorked; }
        }
    }
}
