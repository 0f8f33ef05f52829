namespace GardaLia.Devices.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DeviceRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeviceRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GardaLia.Devices.Properties.DeviceRes", typeof(DeviceRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kod autoryzacji.
        /// </summary>
        internal static string AuthCode {
            get {
                return ResourceManager.GetString("AuthCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rachunek nr {0}.
        /// </summary>
        internal static string Bill {
            get {
                return ResourceManager.GetString("Bill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopia dla klienta.
        /// </summary>
        internal static string BillCustomer {
            get {
                return ResourceManager.GetString("BillCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string BillDate {
            get {
                return ResourceManager.GetString("BillDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Godzina.
        /// </summary>
        internal static string BillTime {
            get {
                return ResourceManager.GetString("BillTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data zameldowania: {0}.
        /// </summary>
        internal static string CheckInDate {
            get {
                return ResourceManager.GetString("CheckInDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data wymeldowania: {0}.
        /// </summary>
        internal static string CheckOutDate {
            get {
                return ResourceManager.GetString("CheckOutDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data: {0}.
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piętro: {0}.
        /// </summary>
        internal static string Floor {
            get {
                return ResourceManager.GetString("Floor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GardaLia.
        /// </summary>
        internal static string GardaLia {
            get {
                return ResourceManager.GetString("GardaLia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miłego pobytu!.
        /// </summary>
        internal static string Greetings {
            get {
                return ResourceManager.GetString("Greetings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gość: {0}.
        /// </summary>
        internal static string Guest {
            get {
                return ResourceManager.GetString("Guest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nr ref. transakcji: {0}.
        /// </summary>
        internal static string NumberTransRef {
            get {
                return ResourceManager.GetString("NumberTransRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przyjazd.
        /// </summary>
        internal static string PrintingArrival {
            get {
                return ResourceManager.GetString("PrintingArrival", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data wydruku.
        /// </summary>
        internal static string PrintingDate {
            get {
                return ResourceManager.GetString("PrintingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjazd.
        /// </summary>
        internal static string PrintingDeparture {
            get {
                return ResourceManager.GetString("PrintingDeparture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Piętro.
        /// </summary>
        internal static string PrintingFloorNo {
            get {
                return ResourceManager.GetString("PrintingFloorNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gość.
        /// </summary>
        internal static string PrintingGuest {
            get {
                return ResourceManager.GetString("PrintingGuest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numer pokoju.
        /// </summary>
        internal static string PrintingRoomNo {
            get {
                return ResourceManager.GetString("PrintingRoomNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recepcja.
        /// </summary>
        internal static string ReceptionTerminal {
            get {
                return ResourceManager.GetString("ReceptionTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokój: {0}.
        /// </summary>
        internal static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sprzedaż.
        /// </summary>
        internal static string TransactionType {
            get {
                return ResourceManager.GetString("TransactionType", resourceCulture);
            }
        }
    }
}
