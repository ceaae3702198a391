/*
 * Reports whether a given serial port name is still present after Plug and Play changes.
 * RegisterComPortNotification first subscribes a window handle to USB device interface
 * notifications. That window's message procedure then hands each message, with a port name such as
 * "COM3", to Check_WndProc_Message. Only WM_DEVICECHANGE with DBT_DEVICEREMOVECOMPLETE leads to
 * work: Device_Check_Matched_ComPort enumerates present devices of the Ports setup class through
 * SetupAPI, reads each PortName from the device's registry key and compares it. Every other
 * message returns true. The class keeps no instance state, and the remaining constants, structs
 * and imports mirror Win32 USB and SetupAPI declarations.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /*
     * P.S.
     * 通過此函式庫判斷不在是難事，但還必須對於 windows message 程式設計具備一定概念，通常一個訊息處理函式 (WndProc) 包含一個 * switch-case 控制
     * switch (m.msg) { 
     * case WM_DEVICECHANGE: do something 
     * }
     */

    /// <summary>
    /// Class handles detection of USB device and COM port enumeration upon plug and play insertion and removal. For Windows 7.
    /// </summary>
    public class ClassComPortDetection
    {
        #region Constants and structs.
        // Windows messages.

        private const Int32
            /// <summary>
            /// A device has been inserted or removed.
            /// </summary>
            WM_DEVICECHANGE = 0x219;

        // WParam values.
        private const Int32

            /// <summary>
            /// A device has been inserted and is now available.
            /// </summary>
            DBT_DEVICEARRIVAL = 0x8000,

            /// <summary>
            /// A device has been removed.
            /// </summary>
            DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Mirrors the Win32 filter passed to RegisterDeviceNotification. It is a class with
        /// sequential layout so Marshal.SizeOf and StructureToPtr can size it and copy it into
        /// unmanaged memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            /// <summary>
            /// dbcc_size must hold the marshaled size of the whole structure, which
            /// RegisterComPortNotification takes from Marshal.SizeOf before registering.
            /// </summary>
            public Int32
                dbcc_size,

                /// <summary>
                /// Device type is a DBT_DEVTYP_DEVICEINTERFACE.
                /// </summary>
                dbcc_devicetype,

                dbcc_reserved;

            /// <summary>
            /// The device interface class to listen for; RegisterComPortNotification sets it to the
            /// USB device interface GUID.
            /// </summary>
            public Guid dbcc_classguid;

            /// <summary>
            /// Declared as a single Int16, so the filter carries room for only one character of
            /// name, set to 0. The fields add up to 3×4 + 16 + 2 = 30 bytes, and marshaling may pad
            /// the total for alignment.
            /// </summary>
            public Int16 dbcc_name;
        }

        // System device notification related.
        private const Int32
            /// <summary>
            /// Notifications may arrive through a window's message queue. (Use this for demo.)
            /// </summary>
            DEVICE_NOTIFY_WINDOW_HANDLE = 0,

            /// <summary>
            /// Notifications may arrive as calls to a service's handler function. (Use this for a Windows service.)
            /// </summary>
            DEVICE_NOTIFY_SERVICE_HANDLE = 1;

        // Device broadcast related.
        private const Int32
            /// <summary>
            /// The broadcast structure describes a class of devices.
            /// </summary>
            DBT_DEVTYP_DEVICEINTERFACE = 5;

        // File and device I/O related.
        private const Int32
            GENERIC_WRITE = 0x40000000,
            FILE_SHARE_READ = 0x1,
            FILE_SHARE_WRITE = 0x2,
            OPEN_EXISTING = 3,
            INVALID_HANDLE_VALUE = -1;

        // USB I/O control codes.
        private const Int32
            IOCTL_GET_HCD_DRIVERKEY_NAME = 0x220424,
            IOCTL_USB_GET_ROOT_HUB_NAME = 0x220408,
            IOCTL_USB_GET_NODE_INFORMATION = 0x220408,
            IOCTL_USB_GET_NODE_CONNECTION_INFORMATION_EX = 0x220448,
            IOCTL_USB_GET_DESCRIPTOR_FROM_NODE_CONNECTION = 0x220410,
            IOCTL_USB_GET_NODE_CONNECTION_NAME = 0x220414,
            IOCTL_USB_GET_NODE_CONNECTION_DRIVERKEY_NAME = 0x220420;

        // USB descriptor related.
        private const Int32
            USB_DEVICE_DESCRIPTOR_TYPE = 0x1,
            USB_STRING_DESCRIPTOR_TYPE = 0x3,
            BUFFER_SIZE = 2048,
            MAXIMUM_USB_STRING_LENGTH = 255;

        // Device information set manipulation related.
        private const string
            GUID_DEVINTERFACE_USB_DEVICE = "A5DCBF10-6530-11D2-901F-00C04FB951ED";

        /// <summary>
        /// USB host controllers.
        /// </summary>
        private const string GUID_DEVINTERFACE_USB_HOST_CONTROLLER = "3abf6f2d-71c4-462a-8a92-1e6861e6af27";

        /// <summary>
        /// Serial (COM) ports.
        /// </summary>
        private const string GUID_DEVCLASS_PORTS = "4d36e978-e325-11ce-bfc1-08002be10318";

        /// <summary>
        /// Enumerator name for USB devices, in the string form that the second SetupDiGetClassDevs
        /// overload accepts.
        /// </summary>
        private const string REGSTR_KEY_USB = "USB";

        #region Device information
        /// <summary>
        /// Return codes of CM_Open_DevNode_Key. Members are numbered from 0 in declaration order,
        /// so CR_DEFAULT is 1, CR_OUT_OF_MEMORY is 2 and so on; only CR_SUCCESS is tested.
        /// </summary>
        public enum CRErrorCodes
        {
            CR_SUCCESS = 0
            , CR_DEFAULT
            , CR_OUT_OF_MEMORY
            , CR_INVALID_POINTER
            , CR_INVALID_FLAG
            , CR_INVALID_DEVNODE
            , CR_INVALID_RES_DES
            , CR_INVALID_LOG_CONF
            , CR_INVALID_ARBITRATOR
            , CR_INVALID_NODELIST
            , CR_DEVNODE_HAS_REQS
            , CR_INVALID_RESOURCEID
            , CR_DLVXD_NOT_FOUND
            , CR_NO_SUCH_DEVNODE
            , CR_NO_MORE_LOG_CONF
            , CR_NO_MORE_RES_DES
            , CR_ALREADY_SUCH_DEVNODE
            , CR_INVALID_RANGE_LIST
            , CR_INVALID_RANGE
            , CR_FAILURE
            , CR_NO_SUCH_LOGICAL_DEV
            , CR_CREATE_BLOCKED
            , CR_NOT_SYSTEM_VM
            , CR_REMOVE_VETOED
            , CR_APM_VETOED
            , CR_INVALID_LOAD_TYPE
            , CR_BUFFER_SMALL
            , CR_NO_ARBITRATOR
            , CR_NO_REGISTRY_HANDLE
            , CR_REGISTRY_ERROR
            , CR_INVALID_DEVICE_ID
            , CR_INVALID_DATA
            , CR_INVALID_API
            , CR_DEVLOADER_NOT_READY
            , CR_NEED_RESTART
            , CR_NO_MORE_HW_PROFILES
            , CR_DEVICE_NOT_THERE
            , CR_NO_SUCH_VALUE
            , CR_WRONG_TYPE
            , CR_INVALID_PRIORITY
            , CR_NOT_DISABLEABLE
            , CR_FREE_RESOURCES
            , CR_QUERY_VETOED
            , CR_CANT_SHARE_IRQ
            , CR_NO_DEPENDENT
            , CR_SAME_RESOURCES
            , CR_NO_SUCH_REGISTRY_KEY
            , CR_INVALID_MACHINENAME
            , CR_REMOTE_COMM_FAILURE
            , CR_MACHINE_UNAVAILABLE
            , CR_NO_CM_SERVICES
            , CR_ACCESS_DENIED
            , CR_CALL_NOT_IMPLEMENTED
            , CR_INVALID_PROPERTY
            , CR_DEVICE_INTERFACE_ACTIVE
            , CR_NO_SUCH_DEVICE_INTERFACE
            , CR_INVALID_REFERENCE_STRING
            , CR_INVALID_CONFLICT_LIST
            , CR_INVALID_INDEX
            , CR_INVALID_STRUCTURE_SIZE
            , NUM_CR_RESULTS
        };

        /// <summary>
        ///  RegPropertyTypes class.
        /// </summary>
        public enum RegPropertyTypes
        {
            /// <summary>
            /// RegQueryValueEx writes the stored value's type code into a variable of this enum, so
            /// the numbers follow the Windows REG_* codes rather than declaration order.
            /// </summary>
            REG_BINARY = 3, // binary data in any form.
            REG_DWORD = 4, // A 32-bit number.
            REG_DWORD_BIG_ENDIAN = 5, // A 32-bit number in big-endian format.
            /// <summary>
            /// Shares the value 4 with REG_DWORD, so both names denote the same registry type and a
            /// value of 4 maps to either name.
            /// </summary>
            REG_DWORD_LITTLE_ENDIAN = 4, // A 32-bit number in little-endian format.
            REG_EXPAND_SZ = 2, // A null-terminated string that contains unexpanded references to environment variables (for example, "%PATH%").
            REG_MULTI_SZ = 7, // A sequence of null-terminated strings.
            REG_SZ = 1, // A null-terminated string.
        }

        // Constants dealing with device information set manipulation.
        private const Int32
            /// <summary>
            /// Only return devices currently present in a system.
            /// </summary>
            DIGCF_PRESENT = 0x2,

            /// <summary>
            /// Return a list of installed devices for all device setup classes or all device interface classes.
            /// </summary>
            DIGCF_ALLCLASSES = 0x4,

            /// <summary>
            /// Return devices that support device interfaces for the specified device interface classes. This flag must be set in the Flags parameter if the Enumerator parameter specifies a device instance ID.
            /// </summary>
            DIGCF_DEVICEINTERFACE = 0x10,

            SPDRP_DRIVER = 9, // Driver registry property.

            SPDRP_DEVICEDESC = 0; // Device description registry property.
        #endregion
        #region SetupAPI file functions.
        // Constants dealing with setup API file manipulation.
        private const Int32
            REG_SZ = 1;

        #region SetupAPI registry functions.
        // Constants dealing with registry manipulation.
        private const Int32
            /// <summary>
            /// Device node key.
            /// </summary>
            CM_REGISTRY_HARDWARE = 0,

            /// <summary>
            /// DDK: The data buffer is too small to hold the requested data.
            /// </summary>
            ERROR_INSUFFICIENT_BUFFER = 122;
        #endregion
        #region Setup API device node functions.
        // Constants dealing with device node hierarchy manipulation.
        private const Int32
            /// <summary>
            /// DDK: The registry data is corrupt.
            /// </summary>
            ERROR_INVALID_DATA = 13,

            /// <summary>
            /// ERROR_NO_MORE_ITEMS
            /// </summary>
            ERROR_NO_MORE_ITEMS = 259;
        #endregion
        #endregion
        #region Registry functions.
        /// <summary>
        /// Passed to CM_Open_DevNode_Key: read-only query access to the device key, opened only if
        /// it already exists.
        /// </summary>
        private const Int32
            /// <summary>
            /// Permission to query the values of a registry key.
            /// </summary>
            KEY_QUERY_VALUE = 1,

            /// <summary>
            /// Open, but do not create.
            /// </summary>
            RegDisposition_OpenExisting = 1;
        #endregion
        #endregion

        #region Private structs. Copy those you want to expose from here.
        /// <summary>
        /// With CharSet.Auto, DevicePath marshals as an inline buffer of 2048 characters rather
        /// than a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SP_DEVICE_INTERFACE_DETAIL_DATA
        {
            public Int32 cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string DevicePath;
        }

        /// <summary>
        /// cbSize must be set to Marshal.SizeOf of this struct before any SetupAPI call fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVICE_INTERFACE_DATA
        {
            public Int32 cbSize;
            public Guid InterfaceClassGuid;
            public Int32 Flags;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Three Int32 fields laid out back to back, 12 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct STORAGE_DEVICE_NUMBER
        {
            public Int32 DeviceType;
            public Int32 DeviceNumber;
            public Int32 PartitionNumber;
        }

        /// <summary>
        /// Per-device record filled by SetupDiEnumDeviceInfo, and DevInst is the devnode that
        /// CM_Open_DevNode_Key takes. Because Reserved is an IntPtr, Marshal.SizeOf gives 28 bytes
        /// in a 32-bit process and 32 in a 64-bit one, so cbSize is computed at run time.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public Int32 cbSize;
            public Guid ClassGuid;
            public Int32 DevInst;
            public IntPtr Reserved;
        }

        #endregion

        #region Enum declarations. Not used. Might be used in the future if extending exposing more functionality.

        #region Device related.
        /// <summary>
        /// Numbered from 0 (NoDeviceConnected) to 8 (DeviceInLegacyHub) in declaration order.
        /// </summary>
        enum USB_CONNECTION_STATUS
        {
            NoDeviceConnected,
            DeviceConnected,
            DeviceFailedEnumeration,
            DeviceGeneralFailure,
            DeviceCausedOvercurrent,
            DeviceNotEnoughPower,
            DeviceNotEnoughBandwidth,
            DeviceHubNestedTooDeeply,
            DeviceInLegacyHub,
        };

        #endregion

        #region Hub related.
        /// <summary>
        /// Backed by byte so a value can be cast directly from the one-byte Speed field of
        /// USB_NODE_CONNECTION_INFORMATION_EX.
        /// </summary>
        enum USB_DEVICE_SPEED : byte
        {
            UsbLowSpeed = 0,
            UsbFullSpeed = 1,
            UsbHighSpeed = 2,
        };

        /// <summary>
        /// UsbHub is 0 and UsbMIParent is 1, so the Int32 NodeType of USB_NODE_INFORMATION can be
        /// cast to it.
        /// </summary>
        enum USB_HUB_NODE
        {
            UsbHub,
            UsbMIParent
        }
        #endregion

        #endregion

        #region Private structs with embedded classes.
        /// <summary>
        /// The port number followed by the 8-byte setup packet, 12 bytes with default layout.
        /// </summary>
        private struct USB_DESCRIPTOR_REQUEST
        {
            public Int32 ConnectionIndex;

            public USB_SETUP_PACKET SetupPacket;
        }

        /// <summary>
        /// Pack = 1 keeps the standard 18-byte USB device descriptor, 1+1+2+1+1+1+1+2+2+2+1+1+1+1
        /// bytes, with no padding before the Int16 fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct USB_DEVICE_DESCRIPTOR
        {
            public byte bLength;

            public byte bDescriptorType;

            public Int16 bcdUSB;

            public byte bDeviceClass;

            public byte bDeviceSubClass;

            public byte bDeviceProtocol;

            public byte bMaxPacketSize0;

            /// <summary>
            /// Vendor and product IDs are 16-bit values held in a signed Int16, so an ID such as
            /// 0x9ABC reads as negative and needs a cast to ushort to print as hex.
            /// </summary>
            public Int16 idVendor;

            public Int16 idProduct;

            public Int16 bcdDevice;

            /// <summary>
            /// iManufacturer, iProduct and iSerialNumber are string descriptor indexes, not text,
            /// and 0 means no string; the text comes from a string descriptor request with that
            /// index.
            /// </summary>
            public byte iManufacturer;

            public byte iProduct;

            public byte iSerialNumber;

            public byte bNumConfigurations;
        }

        /// <summary>
        /// ActualLength followed by the driver key name in a 2048-character inline buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct USB_HCD_DRIVERKEY_NAME
        {
            public Int32 ActualLength;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string DriverKeyName;
        }

        /// <summary>
        /// Pack = 1 gives 1+1+1+2+1+1+64 = 71 bytes, placing wHubCharacteristics at offset 3 as in
        /// the USB hub descriptor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct USB_HUB_DESCRIPTOR
        {
            public byte bDescriptorLength;

            public byte bDescriptorType;

            public byte bNumberOfPorts;

            public Int16 wHubCharacteristics;

            public byte bPowerOnToPowerGood;

            public byte bHubControlCurrent;

            /// <summary>
            /// Marshaled inline as exactly 64 bytes rather than as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] bRemoveAndPowerMask;
        }

        private struct USB_HUB_INFORMATION
        {
            public USB_HUB_DESCRIPTOR HubDescriptor;

            public byte HubIsBusPowered;
        }

        /// <summary>
        /// Pack = 1 lays out 4+18+1+1+1+2+4+4 = 35 bytes. The device descriptor spans offsets 4 to
        /// 21 and DeviceAddress sits at offset 25.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct USB_NODE_CONNECTION_INFORMATION_EX
        {
            /// <summary>
            /// The hub port to query, set by the caller before the request; the remaining fields
            /// are outputs.
            /// </summary>
            public Int32 ConnectionIndex;

            public USB_DEVICE_DESCRIPTOR DeviceDescriptor;

            public byte CurrentConfigurationValue;

            public byte Speed;

            public byte DeviceIsHub;

            public Int16 DeviceAddress;

            public Int32 NumberOfOpenPipes;

            public Int32 ConnectionStatus;
        }

        /// <summary>
        /// ConnectionIndex selects the hub port, and NodeName receives the name of what is attached
        /// there in a 2048-character inline buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct USB_NODE_CONNECTION_NAME
        {
            public Int32 ConnectionIndex;

            public Int32 ActualLength;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string NodeName;
        }

        /// <summary>
        /// Same shape as USB_NODE_CONNECTION_NAME, but it receives the driver key name of the
        /// device on the selected port.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct USB_NODE_CONNECTION_DRIVERKEY_NAME
        {
            public Int32 ConnectionIndex;

            public Int32 ActualLength;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string DriverKeyName;
        }

        private struct USB_NODE_INFORMATION
        {
            public Int32 NodeType;

            public USB_HUB_INFORMATION HubInformation;
        }

        /// <summary>
        /// ActualLength reports the size the full name needs, and RootHubName is a 2048-character
        /// inline buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct USB_ROOT_HUB_NAME
        {
            public Int32 ActualLength;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string RootHubName;
        }

        /// <summary>
        /// Two bytes then three Int16 words, 8 bytes naturally aligned without Pack, the USB
        /// control request layout.
        /// </summary>
        private struct USB_SETUP_PACKET
        {
            public byte bmRequest;

            public byte bRequest;

            public Int16 wValue;

            public Int16 wIndex;

            public Int16 wLength;
        }

        /// <summary>
        /// bString is an inline buffer of MAXIMUM_USB_STRING_LENGTH (255) characters; with
        /// CharSet.Auto these are UTF-16, as in USB string descriptors.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct USB_STRING_DESCRIPTOR
        {
            public byte bLength;

            public byte bDescriptorType;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAXIMUM_USB_STRING_LENGTH)]
            public string bString;
        }
        #endregion

        #region Public
        /// <summary>
        /// 使用者介面射入 WndProc 訊息
        /// </summary>
        /// <param name="mHandle"></param>
        public void RegisterComPortNotification(System.IntPtr mHandle)
        {
            // Builds a filter that subscribes the window mHandle to arrival and removal
            // notifications for the USB device interface class. Call it once with the form's
            // handle before depending on Check_WndProc_Message.
            Guid gu = new Guid(GUID_DEVINTERFACE_USB_DEVICE);
            DEV_BROADCAST_DEVICEINTERFACE di = new DEV_BROADCAST_DEVICEINTERFACE();
            // The unmanaged size of the sequential class serves both as dbcc_size and as the
            // length of the unmanaged buffer.
            int size = System.Runtime.InteropServices.Marshal.SizeOf(di);

            di.dbcc_size = size;
            // DBT_DEVTYP_DEVICEINTERFACE makes Windows read the structure as a device interface
            // filter keyed by dbcc_classguid.
            di.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            di.dbcc_reserved = 0;
            di.dbcc_classguid = gu;
            di.dbcc_name = 0;
            // The structure is copied into unmanaged memory because RegisterDeviceNotification
            // takes a raw pointer to the filter.
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.StructureToPtr(di, buffer, true);
            // DEVICE_NOTIFY_WINDOW_HANDLE has Windows deliver WM_DEVICECHANGE to the window
            // procedure of mHandle.
            IntPtr result = RegisterDeviceNotification(mHandle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        /// <summary>
        /// MessageDispatch、onDeviceChange
        /// </summary>
        /// <param name="msg"></param>
        public bool Check_WndProc_Message(String str_ComPort, ref Message msg)
        {
            // Starts true, so any message other than WM_DEVICECHANGE reports that the port is
            // still present.
            bool flag = true;

            switch (msg.Msg)
            {
                // A device has changed, we need to check (on device change)
                case WM_DEVICECHANGE:
                    // OnDeviceChange decides which device-change events trigger a port
                    // enumeration.
                    flag = this.OnDeviceChange(str_ComPort, ref msg);
                    break;
                default:
                    break;
            }
            return flag;
        }
        #endregion


        #region Available modules
        /// <summary>
        /// Returns false only for DBT_DEVICEREMOVECOMPLETE when str_ComPort is no longer among the
        /// present ports. With "COM3", unplugging the adapter that provided COM3 gives false, while
        /// unplugging another device leaves COM3 listed and gives true. Arrivals and any other
        /// wParam return true without enumerating.
        /// </summary>
        public bool OnDeviceChange(String str_ComPort, ref Message msg)
        {
            // WndProc:
            Int32 wParam = unchecked((int)msg.WParam);
            bool flag_DevMatch = true;
            switch (wParam)
            {
                // Arrival leaves flag_DevMatch true without enumerating.
                case DBT_DEVICEARRIVAL:
                    break;
                case DBT_DEVICEREMOVECOMPLETE:
                    // By the time removal completes the device is gone, so enumerating present
                    // ports now shows whether the watched port went with it.
                    flag_DevMatch = Device_Check_Matched_ComPort(str_ComPort);
                    break;
                default:
                    break;
            }
            return flag_DevMatch;
        }
        #endregion

        #region Private methods and functions.
        /// <summary>
        /// Enumerates present members of the Ports setup class and returns true as soon as one's
        /// PortName equals str_ComPort. The string == comparison is ordinal and case-sensitive, so
        /// "com3" does not match "COM3".
        /// </summary>
        public bool Device_Check_Matched_ComPort(String str_ComPort)
        {
            bool Flag = false;

            // Ref:   https://msdn.microsoft.com/en-us/library/ms791108.aspx
            Guid guidClassPorts = new Guid(GUID_DEVCLASS_PORTS); // 這是 COM port
            // Without DIGCF_DEVICEINTERFACE the GUID names a setup class. Enumerator 0 passes no
            // enumerator, and DIGCF_PRESENT keeps only devices attached now, so a port removed
            // moments earlier is absent.
            IntPtr hDevInfoSet = SetupDiGetClassDevs(
                ref guidClassPorts,
                0,
                System.IntPtr.Zero,
                DIGCF_PRESENT);

            // The handle is compared as a 64-bit value against -1; a failed call yields an empty
            // result and the method returns false.
            if (hDevInfoSet.ToInt64() != INVALID_HANDLE_VALUE)
            {
                // count is the zero-based member index passed to SetupDiEnumDeviceInfo.
                int count = 0;
                SP_DEVINFO_DATA dev_info_data;

                bool next_d_info;
                do
                {
                    // A fresh record each pass, with cbSize set before the call fills it.
                    dev_info_data = new SP_DEVINFO_DATA();
                    dev_info_data.cbSize = Marshal.SizeOf(dev_info_data);
                    // Returns false once count passes the last device (last error
                    // ERROR_NO_MORE_ITEMS), which ends the do-while. With an empty set the first
                    // call fails and the body runs once.
                    next_d_info = SetupDiEnumDeviceInfo(hDevInfoSet, count, ref dev_info_data);

                    if (next_d_info)
                    {
                        IntPtr hKey = IntPtr.Zero;
                        // CM_Open_DevNode_Key is called with flags 0, the CM_REGISTRY_HARDWARE
                        // value, which opens the device's hardware key where serial port drivers
                        // keep PortName.
                        ClassComPortDetection.CRErrorCodes cr = 0;

                        // 取得 port name
                        cr = CM_Open_DevNode_Key(new IntPtr(dev_info_data.DevInst), KEY_QUERY_VALUE, 0, RegDisposition_OpenExisting, ref hKey, 0);

                        /// 如果cr有意義
                        if (cr == CRErrorCodes.CR_SUCCESS)
                        {
                            // Room for 16 characters. lnValue passes that capacity as the buffer
                            // size, and RegQueryValueEx treats that size as a byte count both in
                            // and out.
                            StringBuilder lszValue = new StringBuilder(16);
                            ClassComPortDetection.RegPropertyTypes tp = 0;
                            String portName;

                            int lnValue = lszValue.Capacity;
                            // tp receives the stored type and lnValue the number of bytes written;
                            // the comparison uses only the text left in lszValue.
                            RegQueryValueEx(hKey, "PortName", 0, ref tp, lszValue, ref lnValue);
                            // The key is closed right after the single read and before the
                            // comparison, so the break below cannot leave it open.
                            RegCloseKey(hKey);
                            portName = lszValue.ToString();
                            
                            if (portName == str_ComPort)
                            {
                                // 在ComPort 清單中
                                Flag = true;
                                // Leaves the do-while at once, skipping count++ and any later
                                // devices.
                                break;
                            }
                        }
                    }
                    count++;
                }
                while (next_d_info);
                // Destroyed after the loop on both the match and no-match paths.
                SetupDiDestroyDeviceInfoList(hDevInfoSet);
            }

            // False when the set could not be created, when it was empty, or when no device had a
            // PortName equal to str_ComPort.
            return Flag;
        }
        #endregion

        #region Referenced, corresponding SetupAPI methods, constants, structs and data types.

        /* Marshaled Win32 API functions. */
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, Int32 Flags);



        /// <summary>
        /// This overload takes the GUID by reference and the enumerator as an Int32, so 0 passes no
        /// enumerator; it is the one Device_Check_Matched_ComPort calls.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(
           ref Guid ClassGuid,
           Int32 Enumerator,
           IntPtr hwndParent,  // OR IntPtr.Zero, Int32 hwndParent: Argument type 'Int32' doesn't match target type for marshalling 'System.IntPtr'
           Int32 Flags);

        /// <summary>
        /// Alternative overload: ClassGuid as an Int32 allows passing 0 for no GUID while
        /// Enumerator is passed as a string.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(
          Int32 ClassGuid,
          String Enumerator,  // Without "ref". Won't compile when using "ref".
          IntPtr hwndParent,
          Int32 Flags);

        /// <summary>
        /// Walks the interfaces of one interface class by MemberIndex, filling
        /// SP_DEVICE_INTERFACE_DATA, whose cbSize must be set first.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInterfaces(
           IntPtr DeviceInfoSet,
           IntPtr DeviceInfoData,
           ref Guid InterfaceClassGuid,
           Int32 MemberIndex,
           ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        /// <summary>
        /// Fills the device path for an interface, and RequiredSize reports the buffer size needed.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(
           IntPtr DeviceInfoSet,
           ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData,
           ref SP_DEVICE_INTERFACE_DETAIL_DATA DeviceInterfaceDetailData,
           Int32 DeviceInterfaceDetailDataSize,
           ref Int32 RequiredSize,
           ref SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// Reads a device property such as SPDRP_DEVICEDESC or SPDRP_DRIVER into an unmanaged
        /// buffer, and RequiredSize reports the bytes needed.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(
           IntPtr DeviceInfoSet,
           ref SP_DEVINFO_DATA DeviceInfoData,
           Int32 iProperty,
           ref Int32 PropertyRegDataType,
           IntPtr PropertyBuffer,
           Int32 PropertyBufferSize,
           ref Int32 RequiredSize);

        /// <summary>
        /// Fills DeviceInfoData for member MemberIndex of the set and returns false past the end,
        /// which is how the port loop stops.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(
           IntPtr DeviceInfoSet,
           Int32 MemberIndex,
           ref SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// Frees the set returned by SetupDiGetClassDevs, and the handle must not be used
        /// afterwards.
        /// </summary>
        [DllImport(@"setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(
           IntPtr DeviceInfoSet);

        /// <summary>
        /// Writes the device instance ID into deviceInstanceId, and requiredSize gives the length
        /// needed in characters.
        /// </summary>
        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInstanceId(
          IntPtr deviceInfoSet,
          ref SP_DEVINFO_DATA deviceInfoData,
          StringBuilder deviceInstanceId,
          int deviceInstanceIdSize,
          out int requiredSize
        );

        /// <summary>
        /// Sends an I/O control code, such as one of the IOCTL_USB_* values, to an open device
        /// handle, with caller-owned input and output buffers.
        /// </summary>
        [DllImport(@"kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool DeviceIoControl(
           IntPtr hDevice,
           Int32 dwIoControlCode,
           IntPtr lpInBuffer,
           Int32 nInBufferSize,
           IntPtr lpOutBuffer,
           Int32 nOutBufferSize,
           out int lpBytesReturned,
           IntPtr lpOverlapped);

        /// <summary>
        /// Opens a device path. INVALID_HANDLE_VALUE (-1) signals failure, and a valid handle must
        /// be released with CloseHandle.
        /// </summary>
        [DllImport(@"kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CreateFile(
           String lpFileName,
           Int32 dwDesiredAccess,
           Int32 dwShareMode,
           IntPtr lpSecurityAttributes,
           Int32 dwCreationDisposition,
           Int32 dwFlagsAndAttributes,
           IntPtr hTemplateFile);

        [DllImport(@"kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool CloseHandle(
           IntPtr hObject);

        // Registry stuff.
        [DllImport(@"advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegQueryValueEx(
            IntPtr hKey, String valueName, int reserved,
            ref RegPropertyTypes type, StringBuilder data, ref int dataSize);

        /// <summary>
        /// Releases the key opened by CM_Open_DevNode_Key.
        /// </summary>
        [DllImport(@"advapi32.dll", SetLastError = true)]
        private static extern int RegCloseKey(IntPtr hKey);


        /// <summary>
        /// Returns a CRErrorCodes value rather than a Win32 error code. On CR_SUCCESS, hKey holds
        /// an open registry key that the caller must close with RegCloseKey.
        /// </summary>
        [DllImport("cfgmgr32", SetLastError = true)]
        private static extern CRErrorCodes CM_Open_DevNode_Key(
            IntPtr devNode, Int32 samDesired, Int32 hardwareProfile, Int32 disposition,
            ref IntPtr hKey, Int32 flags);

        // Device node hierarchy functions.
        [DllImport(@"setupapi.dll")]
        private static extern int CM_Get_Parent(
            out IntPtr pdnDevInst, IntPtr dnDevInst, Int32 ulFlags);

        [DllImport(@"setupapi.dll", CharSet = CharSet.Auto)]
        private static extern int CM_Get_Device_ID(
            IntPtr dnDevInst, IntPtr Buffer, Int32 BufferLen, Int32 ulFlags);
        #endregion
    }
}
