/*
 * Base window that exposes the bindable properties ItemId, StartDate, EndDate and RoomId and
 * connects the window to messenger messages. On its first Loaded event it reads the focus control
 * and message namespace that a derived class must supply. It then focuses that control again, or
 * closes the window, when a matching message arrives. After the window closes, it hands the
 * Locator resource to ClearViewModel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.ViewModel;
using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views
{
	public class BaseWindow : DXWindow
	{
        /// <summary>
        /// These are registered without metadata, so their defaults are null, DateTime.MinValue and
        /// 0.
        /// </summary>
        public static readonly DependencyProperty ItemIdProperty = DependencyProperty.Register("ItemId", typeof(object), typeof(BaseWindow));
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime), typeof(BaseWindow));
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime), typeof(BaseWindow));
        public static readonly DependencyProperty RoomIdProperty = DependencyProperty.Register("RoomId", typeof(int), typeof(BaseWindow));

        public object ItemId
        {
            get { return GetValue(ItemIdProperty); }
            set { SetValue(ItemIdProperty, value); }
        }

        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        public int RoomId
        {
            get { return (int)GetValue(RoomIdProperty); }
            set { SetValue(RoomIdProperty, value); }
        }


        private Control _defaultFocusControl;
		private string _viewNamespace;

		private bool _isLoaded;


		public BaseWindow()
		{
			Loaded += (sender, e) =>
			{
				// Loaded can be raised more than once. This flag stops a later run from adding the
				// messenger handlers a second time.
				if (_isLoaded)
					return;

				_defaultFocusControl = DefaultFocusControl;
				_viewNamespace = ViewNamespace;

				_isLoaded = true;

				if (_defaultFocusControl == null || _viewNamespace == null)
					throw new ArgumentException("Brak kontrolki focusa lub przestrzeni nazw dla widoku");

				// The namespace serves as the messenger token, so only messages sent with that
				// same token reach this window.
				Messenger.Default.Register<UpdateFocusedControlMessage>(this, _viewNamespace, m =>
				{
					_defaultFocusControl.Focus();
				});

				Messenger.Default.Register<CloseViewMessage>(this, _viewNamespace, m =>
				{
					Close();
				});

				_defaultFocusControl.Focus();
			};

			Closed += (sender, e) =>
			{
				// FindResource throws when no Locator key is in scope. The as-cast and null check
				// only skip a resource that is not a ViewModelLocator.
				var locator = FindResource("Locator") as ViewModelLocator;
				if (locator != null)
					ClearViewModel(locator);
			};
		}

        

		/// <summary>
		/// Derived windows must override this and ViewNamespace, because outside the designer the
		/// base getters throw.
		/// </summary>
		protected virtual Control DefaultFocusControl
		{
			get
			{
				if (DesignerProperties.GetIsInDesignMode(this))
					return null;

				throw new NotImplementedException("Brak kontrolki focusa dla widoku edycji");
			}
		}

		protected virtual string ViewNamespace
		{
			get
			{
				if (DesignerProperties.GetIsInDesignMode(this))
					return null;

				throw new NotImplementedException("Brak przestrzeni nazw dla komunikatu focusa");
			}
		}	

		/// <summary>
		/// Called after the window closes. It is empty here, so windows with nothing to reset need
		/// not override it.
		/// </summary>
		protected virtual void ClearViewModel(ViewModelLocator locator)
		{
		}
	}
}
