/*
 * Opens report previews in answer to messenger messages. RegisterCommands subscribes the shared
 * instance to four GenericMessage payload types. Each handler passes a fixed key and the payload
 * to OpenReport, which asks GetReportPreviewModel for a set-up report, builds its document and
 * shows it in a modal preview window. RegisterCommands has to run on Instance before any such
 * message is sent, or the message goes unanswered.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Entities.Reports;
using GardaLia.Hotel.ViewModel.Interfaces;
using GardaLia.Hotel.ViewModel.Reports.Schema;

namespace DorvoTia
{
	public class GlobalCommands
	{

        private static GlobalCommands _globalCommands;

        private GlobalCommands()
		{
        }

		private void OpenReport(string key, object model)
		{
			var previewModel = GetReportPreviewModel(key, model);
			if (previewModel == null)
				throw new ArgumentNullException("Brak informacji na temat raportu");

			var dpm = new XtraReportPreviewModel(previewModel);

			var window = new DocumentPreviewWindow
			{
				Model = dpm
			};

			// The document is built before ShowDialog, which blocks the calling handler until the
			// preview window closes.
			previewModel.CreateDocument(true);

			window.ShowDialog();
		}

		private IReport GetReportPreviewModel(string key, object model)
		{
			IBaseReport report = null;

			// The keys are checked one by one, and an unknown key leaves report null. The payload
			// is cast with as, so a payload of the wrong type reaches the report constructor as
			// null.
			if (key == "Invoice")
			{
				report = new InvoiceReport(model as InvoiceHeader);
			}

			if (key == "ArrivalReport")
			{
				report = new ArrivalsReport(model as ArrivalReportHeader);
			}

			if (key == "DepartureReport")
			{
				report = new DeparturesReport(model as DepartureReportHeader);
			}

			if (key == "RoomCleaningReport")
			{
				report = new RoomsCleaningReportSchema(model as RoomCleaningReportHeader);
			}

			if (report == null)
				return null;

			report.SetUpReport();
			// Gives null when the report does not implement IReport, and OpenReport turns that
			// into an exception.
			return report as IReport;
		}

		public static GlobalCommands Instance
		{
			get
			{
                // Created lazily on first access, with no locking.
                if (_globalCommands != null)
                    return _globalCommands;

            	_globalCommands = new GlobalCommands();
                return _globalCommands;
			}
		}

		public void RegisterCommands()
		{
			Messenger.Default.Register<GenericMessage<InvoiceHeader>>(this, m =>
			{
				OpenReport("Invoice", m.Content );
			});

			Messenger.Default.Register<GenericMessage<ArrivalReportHeader>>(this, m =>
			{
				OpenReport("ArrivalReport", m.Content);
			});

			Messenger.Default.Register<GenericMessage<DepartureReportHeader>>(this, m =>
			{
				OpenReport("DepartureReport", m.Content);
			});

			Messenger.Default.Register<GenericMessage<RoomCleaningReportHeader>>(this, m =>
			{
				OpenReport("RoomCleaningReport", m.Content);
			});

		}

	}
}
