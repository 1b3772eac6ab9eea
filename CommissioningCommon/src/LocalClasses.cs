/*
 * Holds three helpers: a snapshot of which device services a driver reports available, a class
 * that tracks a connected flag, and an in-memory image cache. Services asks the driver once per
 * service code in its constructor and stores each answer in a boolean field, so the snapshot never
 * changes afterwards. ImageStoreEx keys images by a SHA-256 hash of their encoded bytes or by file
 * name, and it keeps the first image stored under a key. Its indexer can fall back to a default
 * image, and LoadImage copies files into memory so that they are not kept locked.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Windows.Forms;
using System.IO;
using CommissioningCommon;
using System.Net.NetworkInformation;
using IDriver;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;


namespace CommissioningCommon
{
    public struct Services
    {
        private bool connected;
        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }
        public bool CommissioningDriversServiceLoopback;
        public bool CommissioningDriversInterface;
        public bool CommissioningDriversConfiguration;

        public bool CommissioningSystemInformation;
        public bool CommissioningTimeDemandingInterrupt;
        public bool CommissioningVariableInterfaceGet;
        public bool CommissioningVariableInterfaceSet;
        public bool CommissioningVariableSampling;
        public bool CommissioningStateAllarmGet;
        public bool CommissioningStateAllarmSet;
        public bool CommissioningVariableVirtualization;
        public bool CommissioningVirtualizationLoadFile;
        public bool LanDeviceDupported;
        public bool CommissioningApplicationControlDebugStepByStep;
        public bool CommissioningUpgradeFWUpload;
        public bool CommissioningUpgradeFWDownload;
        public bool CommissioningUpgradeFWParametricsRain;
        public bool PcoSigned;
        public bool PcoUploadBootFlashNOR;
        public bool PcoUploadBiosFlashNOR;
        public bool PcoUploadAppFlashNOR;
        public bool PcoUploadAppZippedFlashNOR;
        public bool PcoUploadParametrics;
        public bool PcoUploadLogsFlashNOR;
        public bool PcoWriteDataFlashNAND;
        public bool PcoDownloadBootFlashNOR;
        public bool PcoDownloadBiosFlashNOR;
        public bool PcoDownloadAppFlashNOR;
        public bool PcoDownloadParametrics;
        public bool PcoDownloadMemP;
        public bool PcoDownloadLogsFlashNOR;
        public bool PcoReadDataFlashNAND;
        public bool PcoDownloadContentFlashNOR;

        /// <summary>
        /// Cast to ushort and passed as the protocol argument of every availability query, so
        /// OffLine is 0 and E2Prom is 4.
        /// </summary>
        public enum Protocol { OffLine,  Serial, Irda, Bluetooth, E2Prom };

        /// <summary>
        /// Chains to the three-argument constructor, which does all the work.
        /// </summary>
        public Services(bool connected, Protocol protocol, IDriver.IDriver driver, String info)
            : this(connected, protocol, driver)
        {}


        /// <summary>
        /// Fills every flag in one pass. When connected, each service code is put to
        /// driver.Is_Function_Available together with the protocol. When not connected, a dummy
        /// answers false to all of them, so every flag is false and the driver is never touched and
        /// may be null.
        /// </summary>
        public Services(bool connected, Protocol protocol, IDriver.IDriver driver)
        {
            this.connected = connected;
            ushort _protocol = (ushort)protocol;

            IsAvailableDelegate IsAvailableDel;

            if(connected)
                IsAvailableDel = new IsAvailableDelegate(driver.Is_Function_Available);
            else
                IsAvailableDel = new IsAvailableDelegate(IsAvailableDummy);




            // Each field gets the answer for one fixed service code; adding a service needs both a
            // field and an assignment here.
            CommissioningDriversServiceLoopback = IsAvailableDel(0, _protocol);
            CommissioningDriversInterface = IsAvailableDel(1, _protocol);
            CommissioningDriversConfiguration = IsAvailableDel(2, _protocol);
            CommissioningSystemInformation = IsAvailableDel(3, _protocol);
            CommissioningTimeDemandingInterrupt = IsAvailableDel(4, _protocol);
            CommissioningVariableInterfaceGet = IsAvailableDel(100, _protocol);
            CommissioningVariableInterfaceSet = IsAvailableDel(101, _protocol);
            CommissioningVariableSampling = IsAvailableDel(102, _protocol);
            CommissioningStateAllarmGet = IsAvailableDel(103, _protocol);
            CommissioningStateAllarmSet = IsAvailableDel(104, _protocol);
            CommissioningVariableVirtualization = IsAvailableDel(200, _protocol);
            CommissioningVirtualizationLoadFile = IsAvailableDel(201, _protocol);
            LanDeviceDupported = IsAvailableDel(300, _protocol);
            CommissioningApplicationControlDebugStepByStep = IsAvailableDel(400, _protocol);
            CommissioningUpgradeFWUpload = IsAvailableDel(500, _protocol);
            CommissioningUpgradeFWDownload = IsAvailableDel(501, _protocol);
            CommissioningUpgradeFWParametricsRain = IsAvailableDel(502, _protocol);
            PcoSigned = IsAvailableDel(601, _protocol);
            PcoUploadBootFlashNOR = IsAvailableDel(610, _protocol);
            PcoUploadBiosFlashNOR = IsAvailableDel(611, _protocol);
            PcoUploadAppFlashNOR = IsAvailableDel(612, _protocol);
            PcoUploadAppZippedFlashNOR = IsAvailableDel(613, _protocol);
            PcoUploadParametrics = IsAvailableDel(614, _protocol);
            PcoUploadLogsFlashNOR = IsAvailableDel(615, _protocol);
            PcoWriteDataFlashNAND = IsAvailableDel(616, _protocol);
            PcoDownloadBootFlashNOR = IsAvailableDel(620, _protocol);
            PcoDownloadBiosFlashNOR = IsAvailableDel(621, _protocol);
            PcoDownloadAppFlashNOR = IsAvailableDel(622, _protocol);
            PcoDownloadParametrics = IsAvailableDel(623, _protocol);
            PcoDownloadMemP = IsAvailableDel(624, _protocol);
            PcoDownloadLogsFlashNOR = IsAvailableDel(625, _protocol);
            PcoReadDataFlashNAND = IsAvailableDel(626, _protocol);
            PcoDownloadContentFlashNOR = IsAvailableDel(627, _protocol);
        }

        /// <summary>
        /// Matches the signature of driver.Is_Function_Available, so either the driver method or
        /// IsAvailableDummy can be bound to it.
        /// </summary>
        private delegate Boolean IsAvailableDelegate(ushort service, ushort protocol);
        static Boolean IsAvailableDummy(ushort service, ushort protocol)
        {
            return false;
        }
    }

    public class Ksa
    {
        bool connected;
        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }
        public Ksa()
        {
        }

        public bool Connect(string site)
        {
            connected = true;
            
            return true;
        }

        public bool Connect()
        {
            return Connect("http://ksa.pribero.com");
        }

        public bool Disconnect()
        {
            connected = false;
            return true;
        }

        public XmlDocument GetXml(string path)
        {
            return null;
        }

        public bool GetFile(string path, string destFilename)
        {
            return true;
        }
    }

    public class ImageStoreEx
    {
        private const string DEFAULT = "default";
        /// <summary>
        /// Keys are hash strings from GetID, file names from AddFromDir, caller-supplied ids, or
        /// DEFAULT.
        /// </summary>
        private Dictionary<string, Image> list;

        public ImageStoreEx()
        {
            list = new Dictionary<string, Image>();
        }
       
        public string Add(Image image)
        {
            string id = GetID(image);
            return Add(id, image);
        }

        /// <summary>
        /// First add wins: an existing id keeps its image and the new one is ignored. The id is
        /// returned either way, so callers can always use the returned key.
        /// </summary>
        public string Add(string id, Image image)
        {
            if (!list.ContainsKey(id))
            { list.Add(id, image); }
            return id;
        }

        /// <summary>
        /// Same first-wins rule for the fallback entry; it returns DEFAULT so the caller can use it
        /// as a key.
        /// </summary>
        public string AddDefault(Image image)
        {
            if (!list.ContainsKey(DEFAULT))
            { list.Add(DEFAULT, image); }
            return DEFAULT;
        }

        public Image this[string key]
        {
            // A missing key is logged and falls back to the DEFAULT image. The result is null only
            // when neither exists; Get, by contrast, never falls back.
            get
            {
                Image im = null;
                if (list.ContainsKey(key))
                { im = list[key]; }
                else
                {
                    Util.LogIt(Util.LogLevel.RoutineDetails, "ImageStore.Indexer {0} not found", key);
                    if (list.ContainsKey(DEFAULT))
                    { im = list[DEFAULT];}
                }
                return im;
            }
        }

        /// <summary>
        /// Encodes the image to bytes with ImageConverter, hashes them with SHA-256 and returns the
        /// 44-character Base64 form of the 32-byte hash. Images with equal encoded bytes therefore
        /// share an id, and Add(image) stores them only once.
        /// </summary>
        public string GetID(Image image)
        {
            ImageConverter converter = new ImageConverter();
            byte[] inputBytes = new byte[1];
            inputBytes = (byte[])converter.ConvertTo(image, inputBytes.GetType());

            SHA256Managed sha = new SHA256Managed();
            byte[] output = sha.ComputeHash(inputBytes);
            string ret = Convert.ToBase64String(output);
            return ret;
        }

        /// <summary>
        /// Loads every .jpg, .png, .ico and .gif file directly in dir, matching extensions
        /// case-insensitively and keying each by its file name without extension. a.png and a.gif
        /// would collide, and whichever Directory.GetFiles lists first is kept.
        /// </summary>
        public void AddFromDir(string dir)
        {
            string[] filenames = Directory.GetFiles(dir);

            foreach (string filename in filenames)
            {
                if (filename.ToLowerInvariant().EndsWith(".jpg")
                    || filename.ToLowerInvariant().EndsWith(".png")
                    || filename.ToLowerInvariant().EndsWith(".ico")
                    || filename.ToLowerInvariant().EndsWith(".gif"))
                {
                    Image im = LoadImage(filename);
                    // Files that cannot be read come back null and are skipped.
                    if (im != null)
                    {
                        Add(Path.GetFileNameWithoutExtension(filename), im);
                    }
                }
            }
        }

        public Image Get(string id)
        {
            // Exact lookup only; an unknown id gives null.
            if (list.ContainsKey(id))
            { return list[id]; }

            return null;
        }

        /// <summary>
        /// Carica immagine da un file in modo da non tenere risorsa bloccata
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Image LoadImage(string filename)
        {
            // Stays null when the file is missing or any step throws, so callers must check the
            // result.
            Bitmap img = null;
            try
            {
                if (File.Exists(filename))
                {
                    // A Bitmap built from a file keeps that file locked while it lives. Its pixels
                    // are therefore copied, at original pixel size, into a new bitmap with no file
                    // behind it, and the original is disposed right away.
                    Bitmap tmp = new Bitmap(filename);
                    img = new Bitmap(tmp.Width, tmp.Height);
                    Graphics g = System.Drawing.Graphics.FromImage(img);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawImageUnscaledAndClipped(tmp, new Rectangle(0, 0, tmp.Width, tmp.Height));
                    g.Dispose();
                    tmp.Dispose();
                    GC.Collect(1);
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception)
            {
            }
            return img;
        }
    }
}
