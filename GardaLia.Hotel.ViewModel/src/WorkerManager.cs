/*
 * Holds the background workers that are built from the application configuration.
 * InitializeWorkers adds them, Run starts each one whose CanExecute is true, and Terminate stops
 * those reporting IsWorked, so callers initialize before running. The constructor subscribes to
 * UpdateDiagramMessage, which triggers this whole cycle again.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Workers;

namespace GardaLia.Hotel.ViewModel
{
    public class WorkerManager
    {
        /// <summary>
        /// InitializeWorkers appends without clearing, so calling it twice without Clear leaves two
        /// diagram workers.
        /// </summary>
        private  ICollection<IWork> _workers = new List<IWork>();

        /// <summary>
        /// Saved application settings restart the workers, so a new diagram timer value applies at
        /// once.
        /// </summary>
        public WorkerManager()
        {
            // Stops, empties, rebuilds from the current ApplicationHost.Context.Configuration and
            // starts again, in that order.
            Messenger.Default.Register<UpdateDiagramMessage>(this, m =>
            {
                Terminate();
                _workers.Clear();
                InitializeWorkers(ApplicationHost.Context.Configuration);
                Run();
            });
        }

        public void InitializeWorkers(ApplicationConfig applicationConfig)
        {
            //diagram configuration ///////////////////////////////////////            
            if(applicationConfig.DiagramTimerValue != 0) _workers.Add(new DiagramWorker(applicationConfig.DiagramTimerValue));
           
        }

        public void Run()
        {
            foreach (var worker in _workers.Where(c => c.CanExecute()))
            {
                worker.Execute();
            }
        }

        public void Terminate()
        {
            foreach (var worker in _workers.Where(c => c.IsWorked))
            {
                worker.Terminate();
            }
        }
    }
}
