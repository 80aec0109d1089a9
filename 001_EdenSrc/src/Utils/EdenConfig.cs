using System;

namespace Eden.Src.Utils
{
    /// <summary>
    /// eden.cfg beside Eden.exe, read by Program.Main with XmlSerializer.
    /// </summary>
    [Serializable]
    public class EdenConfig
    {
        /// <summary>The firm's short id (DEM, WPK, DKI, ...).</summary>
        public string IdFirm { get; set; }

        /// <summary>Folder of edprimo.dat; empty means the folder of Eden.exe.</summary>
        public string EdPrimoPath { get; set; }

        /// <summary>The update package whose folder is checked for newer files at start.</summary>
        public string UpdateFileName { get; set; }

        /// <summary>Whether the web update runs at start.</summary>
        public bool WebUpdate { get; set; }

        /// <summary>Folder of the images that reports print.</summary>
        public string ReportImagePath { get; set; }

        /// <summary>Numbered paths that scripts ask for (IOHelper); [2] this workstation's address, the key of its row in the table fiscal (FiscalHelper).</summary>
        public string[] Paths { get; set; }

        /// <summary>User key of the GUS register service (BirHelper); empty when the firm has none.</summary>
        public string BirKey { get; set; }

        /// <summary>Base address of the NBP rate tables (dir.txt, table files) for WalutyHelper; empty means the bank's own.</summary>
        public string NbpUri { get; set; }

        /// <summary>Address of the e-declaration gateway's test service for DeklaracjeSender; empty means the ministry's own.</summary>
        public string EDeklaracjeTestUri { get; set; }

        /// <summary>Address of the e-declaration gateway's production service for DeklaracjeSender; empty means the ministry's own.</summary>
        public string EDeklaracjeProdUri { get; set; }

        /// <summary>Address of the secrets server's API for VaultHelper; empty means its own.</summary>
        public string VaultUri { get; set; }

        /// <summary>Address of the service catalogue's API for ConsulHelper; empty means its own.</summary>
        public string ConsulUri { get; set; }

        /// <summary>Address of the update server for WebUpdater ({0} the firm's id); empty means its own.</summary>
        public string UpdateUri { get; set; }

        /// <summary>Address of the VAT status SOAP service for VatHelper.CheckVatApi; empty means the ministry's own.</summary>
        public string VatStatusUri { get; set; }

        /// <summary>Base address of the tax portal's pages that VatHelper.CheckVat reads; empty means the ministry's own.</summary>
        public string VatPageUri { get; set; }

        /// <summary>Address of the GUS register's search service for BirHelper; empty means the register's own.</summary>
        public string BirUri { get; set; }

        /// <summary>Address of the maps geocoding service for MyMapsApi; empty means its own.</summary>
        public string MapsGeocodeUri { get; set; }

        /// <summary>Address of the maps distance service for MyMapsApi; empty means its own.</summary>
        public string MapsDistanceUri { get; set; }

        /// <summary>Address of the static map image service for MyMapsApi; empty means its own.</summary>
        public string MapsStaticUri { get; set; }

        /// <summary>Address of the PEF-Expert broker's production server for PefHelper; empty means its own.</summary>
        public string PefExpertUri { get; set; }

        /// <summary>Address of the PEF-Expert broker's test server for PefHelper; empty means its own.</summary>
        public string PefExpertTestUri { get; set; }

        /// <summary>Address of the Infinite broker's production server for PefHelper; empty means its own.</summary>
        public string PefInfiniteUri { get; set; }

        /// <summary>Address of the Infinite broker's test server for PefHelper; empty means its own.</summary>
        public string PefInfiniteTestUri { get; set; }

        /// <summary>Address of the JPK gateway's Storage API (test) for DeklaracjeJpkSender; empty means the ministry's own.</summary>
        public string JpkTestUri { get; set; }

        /// <summary>Address of the JPK gateway's Storage API (production) for DeklaracjeJpkSender; empty means the ministry's own.</summary>
        public string JpkProdUri { get; set; }

        /// <summary>Address of the financial statements' REST API (test) for DeklaracjeSfSender; empty means the ministry's own.</summary>
        public string SfTestUri { get; set; }

        /// <summary>Address of the financial statements' REST API (production) for DeklaracjeSfSender; empty means the ministry's own.</summary>
        public string SfProdUri { get; set; }

        /// <summary>Developer mode; never set in what ships.</summary>
        public bool Dev { get; set; }
    }
}
