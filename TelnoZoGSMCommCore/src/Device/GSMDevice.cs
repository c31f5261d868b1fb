/*
 * Drives a GSM unit over a serial link by reading and writing bytes at addresses in its memory,
 * and maps those bytes to phone records, credits, validities, calendar, event log, Dallas chip
 * IDs, settings, password and firmware version. Nearly every operation funnels into the raw
 * helpers, which call the CommLayer with the current device address; the clock is sent as a
 * command instead. Several tables store each record striped across pages, so byte k of slot n sits
 * at base + k*page + n, and the list reads fetch whole pages and transpose them. The firmware
 * version read at connect time selects old or new memory layouts, and the database object, created
 * by Database_Init, supplies names and timestamps to list and event reads. Long operations report
 * progress through the ProgressReport event.
 */
using System;
using System.Linq;
using TelnoZo.SerialBase;

using Types = TelnoZo.GSMCommCore.Protocol;
using Memory = TelnoZo.GSMCommCore.Protocol.Memory;
using Errors = TelnoZo.GSMCommCore.Protocol.Errors;

using Db = TelnoZo.GSMCommCore.Device.Database;

namespace TelnoZo.GSMCommCore.Device
{
    /// <summary>
    /// An instance is online (built with a port and connected), offline (parameterless) or
    /// disconnected; only online mode lets the lazy SerialNumber and FW_Version getters read from
    /// the device.
    /// </summary>
    public class GSMDevice : SerialDevice, IGSMDevice
    {
        #region Events

        /// <summary>
        /// Passed as the third ProgressReport argument so a listener knows which operation a (val,
        /// max) pair belongs to; the numeric values are fixed explicitly.
        /// </summary>
        public enum EProgressingOperation
        {
            PhoneItem_Load = 0,
            PhoneItem_Save = 1,
            PhoneList_Load = 2,
            PhoneList_Save = 3,
            DallasItem_Load = 4,
            DallasItem_Save = 5,
            DallasList_Load = 6,
            DallasList_Save = 7,
            Calendar_Load = 8,
            Calendar_Save = 9,
            Permissions_Load = 10,
            Permissions_Save = 11,
            Credit_Load = 12,
            Credit_Save = 13,
            Validity_Load = 14,
            Validity_Save = 15,
            Events_Load = 16,
            DeviceSettings_Load = 18,
            DeviceSettings_Save = 19
        }

        /// <summary>
        /// val is the step just reached and max the step count the reporting method uses for op.
        /// </summary>
        public delegate void ProgressReportDelegate(int val, int max, EProgressingOperation op);
        /// <summary>
        /// Raised synchronously between device transfers on the calling thread; every call site
        /// checks for null first, so no subscriber is required.
        /// </summary>
        public event ProgressReportDelegate ProgressReport;

        #endregion

        #region Constructors

        /// <summary>
        /// Goes online only if Connect succeeds, then reads the serial number and firmware version;
        /// the version bytes are needed early because OldFWVersion, and through it list capacity
        /// and several settings layouts, depends on them.
        /// </summary>
        public GSMDevice(int com, SerialConfig config, byte deviceAddress)
        {
            this.deviceAddress = deviceAddress;
            
            SerialInterface sInterface = new SerialInterface(com, config);
            this.dataLayer = new CommLayer(sInterface);
            // A failed Connect is reported through error and mode, so callers check IsOnline or
            // the error after construction; no further read is attempted.
            if (!this.dataLayer.Connect())
            {
                this.error = Errors.DEVICE_CONNECT;
                this.mode = EMode.Disconnected;
                return;
            }
            this.mode = EMode.Online;
            // error keeps the serial-number result; the firmware read's status is not stored.
            this.error = SerialNumber_Get(ref serialNumber);
            this.FW_Version_Get(ref fwVersion);
        }

        /// <summary>
        /// No connection is made and no data layer is created here; the serial number is preset so
        /// the getter never tries to read it.
        /// </summary>
        public GSMDevice()
        {
            this.mode = EMode.Offline;
            this.serialNumber = Memory.OFFLINE_SERIAL_NUMBER;
        }

        /// <summary>
        /// Calls Disconnect during garbage collection, which also happens for instances whose
        /// Disconnect was already called.
        /// </summary>
        ~GSMDevice()
        {
            Disconnect();
        }

        /// <summary>
        /// Setting Disconnected after the base call makes IsOnline false and stops the lazy getters
        /// from reading.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();
            this.mode = EMode.Disconnected;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Null until Database_Init runs; Events_Get, DallasList_Get, Device_Fill_DB and
        /// DB_Fill_Device all dereference it.
        /// </summary>
        public Db.GSMDeviceDatabase database;
        protected EMode mode;
        /// <summary>
        /// 255 until the online constructor or the DeviceAddress setter changes it; every raw read
        /// and write targets this unit.
        /// </summary>
        protected byte deviceAddress = 255;
        /// <summary>
        /// An empty string means not yet read; the SerialNumber getter uses that to decide whether
        /// to fetch it.
        /// </summary>
        protected string serialNumber = "";
        /// <summary>
        /// Zero-filled at creation; a zero first byte is treated as not yet read, and the first
        /// byte alone decides OldFWVersion.
        /// </summary>
        private byte[] fwVersion = new byte[Memory.FwVersion.SIZE_FWV];

        #endregion

        #region Properties

        public Db.GSMDeviceDatabase Database { get { return database; } }

        /// <summary>
        /// Casts the base class's data layer, so every raw helper below goes through this
        /// CommLayer.
        /// </summary>
        public CommLayer DataLayer { get { return (CommLayer)dataLayer; } }

        public byte DeviceAddress
        {
            get { return deviceAddress; }
            // Changing it retargets all later transfers on the same link; nothing is reconnected
            // or re-read.
            set { deviceAddress = value; }
        }


        public bool IsOnline { get { return mode == EMode.Online; } }
        public EMode Mode { get { return mode; } }

        #endregion

        #region Common

        /// <summary>
        /// Reads one byte; outByte stays 0 unless exactly one byte comes back, so a short or empty
        /// reply cannot throw, and the status passes through SyncError.
        /// </summary>
        public int RawByte_Get(int address, out byte outByte)
        {
            outByte = 0;
            byte[] outData;
            int error = this.DataLayer.Read(deviceAddress, address, 1, out outData);
            if (outData != null && outData.Length == 1) outByte = outData[0];

            return SyncError(error);
        }

        public int RawByte_Set(int address, byte data)
        {
            // Wraps the byte in a one-element array; the Write status is returned as is.
            byte[] outData = new byte[1];
            outData[0] = data;
            return this.DataLayer.Write(deviceAddress, address, outData);
        }

        public int RawData_Get(int address, int length, out byte[] outList)
        {
            // The length is cast to byte, so one call carries a length of 0-255 only; 300 would be
            // sent as 44.
            return this.DataLayer.Read(deviceAddress, address, (byte)length, out outList);
        }

        public int RawData_Set(int address, byte[] data)
        {
            return this.DataLayer.Write(deviceAddress, address, data);
        }

        /// <summary>
        /// Gathers one striped item with one transfer per byte: byte i comes from address + i*256,
        /// so address 100 and length 3 read 100, 356 and 612. The first failure returns its code
        /// and leaves data partly filled.
        /// </summary>
        public int RawMemoryBlockItem_Get(int address, int length, out byte[] data)
        {
            int error = 0;
            data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                byte da;
                error = RawByte_Get(address + (i * 256), out da);
                if (Errors.IsError(error)) return error;
                data[i] = da;
            }
            return error;
        }

        /// <summary>
        /// Writes the same striped layout in the same order, stopping at the first failed write
        /// with earlier bytes already stored.
        /// </summary>
        public int RawMemoryBlockItem_Set(int address, byte[] data)
        {
            int error = 0;
            for (int i = 0; i < data.Length; i++)
            {
                error = RawByte_Set(address + (i * 256), data[i]);
                if (Errors.IsError(error)) return error;
            }
            return error;
        }


        #endregion

        #region Phone

        /// <summary>
        /// Builds one phone slot from its striped page bytes at page*SIZE_PAGE + index, then its
        /// credit and validity entries; any failure returns at once and leaves outItem unchanged.
        /// Success returns SyncError(index), so the positive result is the slot index, not a byte
        /// count.
        /// </summary>
        public int PhoneRecord_Get(int index, ref Types.PhoneDataItem outItem)
        {
            byte[] tmp = new byte[Types.PhoneDataItem.PHONE_LENGTH + Types.PhoneDataItem.PERM_LENGTH];
            byte[] credit = new byte[Types.PhoneDataItem.CREDIT_LENGTH];
            byte[] valid = new byte[Types.PhoneDataItem.VALIDITY_LENGTH];

            int error = 0;

            for (int i = 0; i < Types.PhoneDataItem.PHONE_LENGTH + Types.PhoneDataItem.PERM_LENGTH; i++)
            {
                // tmp[i] is passed as an out byte, so each read lands straight in the buffer.
                error = RawByte_Get(i * Memory.PhoneItems.SIZE_PAGE + index, out tmp[i]);
                if (Errors.IsError(error)) return SyncError(error);
            }

            error = CreditData_Get(index, ref credit);
            if (Errors.IsError(error)) return SyncError(error);

            error = Validity_Get(index, ref valid);
            if (Errors.IsError(error)) return SyncError(error);

            outItem = new Types.PhoneDataItem(index, tmp, credit, valid);

            return SyncError(index);
        }

        /// <summary>
        /// Bulk form of PhoneRecord_Get: every page, the whole credit table and the whole validity
        /// table are fetched before parsing, so a transfer error returns before outList is cleared.
        /// Slots whose first page byte fails CheckDigitByte are skipped and each item keeps its
        /// slot index, so gaps survive; the result is the number of items found.
        /// </summary>
        public int PhoneList_Get(ref System.Collections.ArrayList outList)
        {
            int error = 0;

            byte[] tmp;
            byte[] tmp2;
            byte[] tmp3;

            byte[][] phoneRawData = new byte[Memory.PhoneItems.SIZE_PAGE_COUNT][];
            // 1024 bytes hold 4 credit bytes for each of 256 slots and 512 bytes hold 2 validity
            // bytes for each; the loops below fetch them 128 bytes at a time, 8 and 4 reads.
            byte[] creditRawData = new byte[1024];
            byte[] validRawData = new byte[512];

            // data load
            for (int i = 0; i < Memory.PhoneItems.SIZE_PAGE_COUNT; i++)
            {
                error = RawData_Get(i * Memory.PhoneItems.SIZE_PAGE, Memory.PhoneItems.SIZE_READ, out tmp);
                if (GSMCommCore.Protocol.Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i * 2, 16, EProgressingOperation.PhoneList_Load);

                error = RawData_Get(i * Memory.PhoneItems.SIZE_PAGE + Memory.PhoneItems.SIZE_READ, Memory.PhoneItems.SIZE_READ, out tmp2);
                if (GSMCommCore.Protocol.Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i * 2 + 1, 16, EProgressingOperation.PhoneList_Load);

                // Each page arrives as two SIZE_READ halves and is rejoined; the copies place 128
                // bytes at offset 0 and 128 at offset 128.
                tmp3 = new byte[Memory.PhoneItems.SIZE_PAGE];
                System.Array.Copy(tmp, 0, tmp3, 0, 128);
                System.Array.Copy(tmp2, 0, tmp3, 128, 128);

                phoneRawData[i] = tmp3;
            }

            for (int i = 0; i < creditRawData.Length / 128; i++)
            {
                error = RawData_Get(Memory.PhoneItems.ADR_CREDIT + i * 128, 128, out tmp);
                if (GSMCommCore.Protocol.Errors.IsError(error)) return SyncError(error);
                System.Array.Copy(tmp, 0, creditRawData, i * 128, 128);
                if (this.ProgressReport != null) this.ProgressReport(i, creditRawData.Length / 128, EProgressingOperation.Credit_Load);
            }

            for (int i = 0; i < validRawData.Length / 128; i++)
            {
                error = RawData_Get(Memory.PhoneItems.ADR_VALIDITY + i * 128, 128, out tmp);
                if (GSMCommCore.Protocol.Errors.IsError(error)) return SyncError(error);
                System.Array.Copy(tmp, 0, validRawData, i * 128, 128);
                if (this.ProgressReport != null) this.ProgressReport(i, validRawData.Length / 128, EProgressingOperation.Validity_Load);
            }

            // parse
            outList.Clear();
            for (int i = 0; i < Memory.PhoneItems.COUNT_PHONES; i++)
            {
                // Old firmware stops at 250 slots even when COUNT_PHONES is larger.
                if (i >= PhoneListCapacity) break;
                // Slot i's first byte lives in page 0 at offset i, and its check decides whether
                // the slot holds a number.
                if (BasicFunctions.CheckDigitByte(phoneRawData[0][i]))
                {
                    // The phone bytes are column i across pages 0-7; for slot 3 the credit bytes
                    // come from offsets 12-15 and the validity bytes from 6-7.
                    Types.PhoneDataItem tmpi = new Types.PhoneDataItem(i,
                        new byte[] 
                        { 
                            phoneRawData[0][i],
                            phoneRawData[1][i],
                            phoneRawData[2][i],
                            phoneRawData[3][i],
                            phoneRawData[4][i],
                            phoneRawData[5][i],
                            phoneRawData[6][i],
                            phoneRawData[7][i]
                        },
                        new byte[] 
                        {
                            creditRawData[i * 4],
                            creditRawData[i * 4 + 1],
                            creditRawData[i * 4 + 2],
                            creditRawData[i * 4 + 3]
                        },
                        new byte[]
                        {
                            validRawData[i * 2],
                            validRawData[i * 2 + 1]
                        }
                        );
                    outList.Add(tmpi);
                }
            }

            return SyncError(outList.Count);
        }

        /// <summary>
        /// ToArray(typeof(...)) throws InvalidCastException if an element is not a PhoneDataItem;
        /// null elements pass through and are handled as empty slots.
        /// </summary>
        public int PhoneList_Set(System.Collections.ArrayList data)
        {
            Types.PhoneDataItem[] l = (Types.PhoneDataItem[])data.ToArray(typeof(Types.PhoneDataItem));
            return PhoneList_Set(l);
        }

        /// <summary>
        /// Writes by position, so data[i] always goes to slot i, and entries past PhoneListCapacity
        /// are dropped. A null entry only writes 255 into slot i's first page byte, the byte
        /// PhoneList_Get checks, leaving its other pages, credit and validity as they were. Returns
        /// the last write's result, or 0 for an empty array.
        /// </summary>
        public int PhoneList_Set(Types.PhoneDataItem[] data)
        {
            int toCount = PhoneListCapacity < data.Length ? PhoneListCapacity : data.Length;
            int error = toCount;
            // uloz zaznamy telefonnich cisel
            for (int i = 0; i < toCount; i++)
            {
                if (data[i] == null)
                {
                    error = RawByte_Set(i, 255);
                    if (Errors.IsError(error)) return SyncError(error);
                }
                else
                {
                    error = PhoneRecord_Set(i, data[i]);
                    if (Errors.IsError(error)) return SyncError(error);
                }
                if (this.ProgressReport != null) this.ProgressReport(i, toCount, EProgressingOperation.PhoneList_Save);
            }

            return error;
        }

        /// <summary>
        /// Writes the SIZE_PAGE_COUNT striped bytes, then credit and validity; a failure part-way
        /// leaves earlier bytes written. RawData_Get() must return at least SIZE_PAGE_COUNT bytes
        /// or rec[i] throws.
        /// </summary>
        public int PhoneRecord_Set(int index, Types.PhoneDataItem record)
        {
            byte[] rec = record.RawData_Get();
            int error;

            for (int i = 0; i < Memory.PhoneItems.SIZE_PAGE_COUNT; i++)
            {
                error = RawByte_Set(i * Memory.PhoneItems.SIZE_PAGE + index, rec[i]);
                if (Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i, 8, EProgressingOperation.PhoneItem_Save);
            }
            error = CreditData_Set(index, record.CreditRawData);
            if (Errors.IsError(error)) return SyncError(error);
            error = Validity_Set(index, record.ValidityRawData);
            if (Errors.IsError(error)) return SyncError(error);

            return SyncError(index);
        }

        /// <summary>
        /// Stores perm in two tables 256 bytes apart, at index+1536 and index+1792, the same
        /// regions ResetPermissions fills with 0x0F and 0.
        /// </summary>
        public int PermissionsData_Set(int index, ushort perm)
        {
            int error = RawByte_Set(index + 1536, BasicFunctions.HI(perm));
            if (Errors.IsError(error)) return SyncError(error);
            error = RawByte_Set(index + 1792, BasicFunctions.LO(perm));
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        /// <summary>
        /// Drives both phone list methods; old firmware is limited to 250 slots.
        /// </summary>
        public int PhoneListCapacity { get { return OldFWVersion ? 250 : Memory.PhoneItems.COUNT_PHONES; } }

        /// <summary>
        /// Slot n starts at ADR_CREDIT + n*SIZE_CREDIT_ITEM; the out array from the read replaces
        /// whatever credit referenced.
        /// </summary>
        public int CreditData_Get(int index, ref byte[] credit)
        {
            // MAX_KREDIT = 1024 dva byty kreditu a dva byty ceniku  
            int error = RawData_Get(Memory.PhoneItems.ADR_CREDIT + index * Memory.PhoneItems.SIZE_CREDIT_ITEM, Memory.PhoneItems.SIZE_CREDIT_ITEM, out credit);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        /// <summary>
        /// Packs the same four-byte entry PhoneList_Get slices per slot: two bytes from credit,
        /// then the two price bytes.
        /// </summary>
        public int CreditData_Set(int index, int credit, byte price1, byte price2)
        {
            return CreditData_Set(index,
                new byte[]
                {
                    BasicFunctions.HI(credit),
                    BasicFunctions.LO(credit),
                    price1,
                    price2
                });
        }

        /// <summary>
        /// The array is written at its own length, so it must be SIZE_CREDIT_ITEM long to touch
        /// only this slot.
        /// </summary>
        public int CreditData_Set(int index, byte[] credit)
        {
            // MAX_KREDIT = 1024 dva byty kreditu a dva byty ceniku  
            int error = RawData_Set(Memory.PhoneItems.ADR_CREDIT + index * Memory.PhoneItems.SIZE_CREDIT_ITEM, credit);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        /// <summary>
        /// Same addressing as credits with SIZE_VALIDITY_ITEM bytes per slot; success returns the
        /// index.
        /// </summary>
        public int Validity_Get(int index, ref byte[] validity)
        {
            // POUZE 2 BYTY
            int error = RawData_Get(Memory.PhoneItems.ADR_VALIDITY + index * Memory.PhoneItems.SIZE_VALIDITY_ITEM, Memory.PhoneItems.SIZE_VALIDITY_ITEM, out validity);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        /// <summary>
        /// The array length is not checked, so it must match SIZE_VALIDITY_ITEM to stay within the
        /// slot.
        /// </summary>
        public int Validity_Set(int index, byte[] validity)
        {
            // POUZE 2 BYTY
            int error = RawData_Set(Memory.PhoneItems.ADR_VALIDITY + index * Memory.PhoneItems.SIZE_VALIDITY_ITEM, validity);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }


        #endregion

        #region Calendar
        /// <summary>
        /// The byte overload's return value is not used; the status returned is the instance error
        /// field.
        /// </summary>
        public int Calendar_Get(out Types.CalendarDataArray calendar)
        {
            byte[] outD;
            Calendar_Get(out outD);

            calendar = new Types.CalendarDataArray(outD);

            return error;
        }

        /// <summary>
        /// Reads the whole calendar in one transfer of SIZE_CALENDAR bytes.
        /// </summary>
        public int Calendar_Get(out byte[] calendar)
        {
            // kalendar 168 bytu
            calendar = null;
            int error = RawData_Get(Memory.Calendar.ADR_CALENDAR, Memory.Calendar.SIZE_CALENDAR, out calendar);
            return SyncError(error);
        }

        public int Calendar_Set(Types.CalendarDataArray calendar)
        {
            return Calendar_Set(calendar.Data);
        }

        /// <summary>
        /// Writes 7 blocks of 24 bytes, one per day, so calendar needs at least 168 bytes or
        /// Array.Copy throws; day 2 goes to ADR_CALENDAR + 48. A failure stops with earlier days
        /// already written.
        /// </summary>
        public int Calendar_Set(byte[] calendar)
        {
            int error = 0;
            byte[] day = new byte[24];
            for (int i = 0; i < 7; i++)
            {
                System.Array.Copy(calendar, i * 24, day, 0, 24);
                error = RawData_Set(Memory.Calendar.ADR_CALENDAR + i * 24, day);
                if (Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i, 7, EProgressingOperation.Calendar_Save);
            }

            return SyncError(error);
        }

        #endregion

        #region Events

        /// <summary>
        /// Returns only records not yet fetched, using the device's new and old counters; both are
        /// full 16-bit counters, and only their bits under MASK_EVENT_INDEX address a ring slot.
        /// </summary>
        public int Events_Get(out System.Collections.ArrayList outEvents)
        {
            outEvents = new System.Collections.ArrayList();
            ushort newFullIndex;
            ushort oldFullIndex;
            // ziskej indexy
            this.EventIndexes_Get(out newFullIndex, out oldFullIndex);
            // The counter read's return value is not kept; failure is detected through IsError
            // afterwards.
            if (this.IsError) return this.error;
            ushort newIndex = (ushort)(newFullIndex & Memory.Events.MASK_EVENT_INDEX);
            ushort lastIndex;
            // Unsigned subtraction stays right across counter wrap: new 3 and old 65533 give 6.
            ushort events_count = (ushort)(newFullIndex - oldFullIndex);
            // Equal counters mean nothing new, and the old counter is left as it is.
            if (events_count == 0)
                return 0;
            // 2048 or more unread records means the 2048-record ring is full or overwritten, so
            // reading starts just after the newest slot and covers the whole ring instead of
            // starting at the stale old pointer.
            if (events_count >= Memory.Events.COUNT_EVENTS)
                lastIndex = newIndex;
            else
                lastIndex = (ushort)(oldFullIndex & Memory.Events.MASK_EVENT_INDEX);

            // Database.LastTimeStamp carries over between calls, so ordinary events at the start
            // of a batch get the last timestamp of the previous batch.
            this.Events_Get(newIndex, lastIndex, ref outEvents);
            // The old pointer is moved up to the new one only after the records are read, so the
            // next call returns only records written since then. A failed read returns its error
            // and no records, and leaves the pointer, so the records are read again next time.
            if (this.IsError) { outEvents.Clear(); return this.error; }
            this.Events_UpdateOldIndex(newFullIndex);

            // naplnim i jmena k id eventu
            Database.AssignNames(ref outEvents);

            // Counts timestamp and ordinary records only; invalid slots add nothing.
            return outEvents.Count;
        }
        /// <summary>
        /// Reads the records after lastIndex up to and including newIndex; when newIndex has
        /// wrapped below lastIndex it reads the tail of the ring first and then the start, so the
        /// records stay in write order. Equal indexes read the whole ring the same way, oldest first.
        /// </summary>
        private int Events_Get(ushort newIndex, ushort lastIndex, ref System.Collections.ArrayList events)
        {
            // Replaces the caller's list with a fresh one; both range reads below append to it.
            events = new System.Collections.ArrayList();
            int recCount;
            if (newIndex > lastIndex)
            {
                recCount = newIndex - lastIndex;
                this.Events_Get((ushort)(lastIndex + 1), recCount, ref events);
            }
            else
            {
                // Wrapped or equal case, tail first: with COUNT_EVENTS 2048, lastIndex 2040 and
                // newIndex 5 read 7 records from 2041, then 6 from slot 0.
                recCount = Memory.Events.COUNT_EVENTS - lastIndex - 1;
                this.Events_Get((ushort)(lastIndex + 1), recCount, ref events);

                recCount = newIndex + 1;
                this.Events_Get((ushort)0, recCount, ref events);
            }
            return events.Count;
        }
        /// <summary>
        /// Reads count records from slot index: whole blocks of recordPerRead records first, then
        /// one shorter read for the remainder. The block loop expects SIZE_READ_BLOCK to hold
        /// recordPerRead records; with 16 per block, count 37 gives two full reads, record reaches
        /// 32, and a final read of 5 records starts at index + 32.
        /// </summary>
        private int Events_Get(ushort index, int count, ref System.Collections.ArrayList events)
        {
            int error = 0;
            byte[] outD;
            int record = 0;
            const int recordPerRead = 16; // resp. 128 B


            int i, j;
            byte[] oneEvBytes;
            Types.EventBase evbase;
            Types.TimeStampEvent timestamp;
            int recordsInLastRead;
            byte[] oneEvBytesLast;
            Types.EventBase evbaseLast;
            Types.TimeStampEvent timestampLast;

            for (i = 0; i < count * Memory.Events.SIZE_EVENT_ITEM / Memory.Events.SIZE_READ_BLOCK; i++)
            {
                error = RawData_Get(Memory.Events.ADR_EVENTS + index * Memory.Events.SIZE_EVENT_ITEM + i * Memory.Events.SIZE_READ_BLOCK, Memory.Events.SIZE_READ_BLOCK, out outD);
                if (Errors.IsError(error)) return SyncError(error);
                for (j = 0; j < recordPerRead; j++)
                {
                    oneEvBytes = new byte[Memory.Events.SIZE_EVENT_ITEM];
                    System.Array.Copy(outD, j * Memory.Events.SIZE_EVENT_ITEM, oneEvBytes, 0, Memory.Events.SIZE_EVENT_ITEM);
                    evbase = new Types.EventBase(oneEvBytes);
                    // Slots whose EventBase is not valid, or whose type is neither case, add
                    // nothing but still count toward progress.
                    if (evbase.IsValid)
                    {
                        switch (evbase.EventType)
                        {
                            case Types.EventBase.EEventTypes.OrdinaryEvent:
                                // Records are processed oldest first, so each ordinary event gets
                                // the nearest timestamp record before it.
                                events.Add(new Types.OrdinaryEvent(evbase.EventRaw, this.Database.LastTimeStamp));  
                                break;
                            case Types.EventBase.EEventTypes.TimeStamp:
                                timestamp = new Types.TimeStampEvent(evbase.EventRaw);
                                // Updating LastTimeStamp here stamps the ordinary events that
                                // follow, including those in later reads and later calls.
                                this.Database.LastTimeStamp = timestamp.TimeStampNormalized;
                                events.Add(timestamp);
                                break;
                        }
                    }
                    record++;
                    if (this.ProgressReport != null)
                        this.ProgressReport((i * Memory.Events.SIZE_READ_BLOCK / Memory.Events.SIZE_EVENT_ITEM) + j + 1, count, EProgressingOperation.Events_Load);
                }
            }
            // record counts the records covered by full blocks, so the tail read starts right
            // after them.
            recordsInLastRead = count % recordPerRead;
            if (recordsInLastRead > 0)
            {
                error = RawData_Get(Memory.Events.ADR_EVENTS + (index + record) * Memory.Events.SIZE_EVENT_ITEM, recordsInLastRead * Memory.Events.SIZE_EVENT_ITEM, out outD);
                if (Errors.IsError(error)) return SyncError(error);
                for (j = 0; j < recordsInLastRead; j++)
                {
                    oneEvBytesLast = new byte[Memory.Events.SIZE_EVENT_ITEM];
                    System.Array.Copy(outD, j * Memory.Events.SIZE_EVENT_ITEM, oneEvBytesLast, 0, Memory.Events.SIZE_EVENT_ITEM);
                    evbaseLast = new Types.EventBase(oneEvBytesLast);
                    if (evbaseLast.IsValid)
                    {
                        switch (evbaseLast.EventType)
                        {
                            case Types.EventBase.EEventTypes.OrdinaryEvent:
                                events.Add(new Types.OrdinaryEvent(evbaseLast.EventRaw, this.Database.LastTimeStamp));
                                break;
                            case Types.EventBase.EEventTypes.TimeStamp:
                                timestampLast = new Types.TimeStampEvent(evbaseLast.EventRaw);
                                this.Database.LastTimeStamp = timestampLast.TimeStampNormalized;
                                events.Add(timestampLast);
                                break;
                        }
                    }
                    if (this.ProgressReport != null)
                        this.ProgressReport(j + record + 1, count, EProgressingOperation.Events_Load);
                }
                
            }
            return events.Count;
        }

        /// <summary>
        /// Reads the new counter, then the old one, each converted with BitConverter.ToUInt16 in
        /// machine byte order; on failure the outs stay 0.
        /// </summary>
        private int EventIndexes_Get(out ushort newFullIndex, out ushort oldFullIndex)
        {
            int error = 0;
            byte[] outD;
            newFullIndex = oldFullIndex = 0;
            error = RawData_Get(Memory.Events.ADR_EVENT_NEWINDEX, Memory.Events.SIZE_EVENT_INDEX, out outD);
            if (Errors.IsError(error)) return SyncError(error); 
            newFullIndex = BitConverter.ToUInt16(outD, 0);

            error = RawData_Get(Memory.Events.ADR_EVENT_OLDINDEX, Memory.Events.SIZE_EVENT_INDEX, out outD);
            if (Errors.IsError(error)) return SyncError(error);
            oldFullIndex = BitConverter.ToUInt16(outD, 0);

            return SyncError(error);
        }

        /// <summary>
        /// Stores the value as the old counter; Events_Get calls this only after a successful read.
        /// </summary>
        private int Events_UpdateOldIndex(ushort newOldIndex)
        {
            byte[] outD = new byte[Memory.Events.SIZE_EVENT_INDEX];
            outD[0] = BasicFunctions.LO(newOldIndex);
            outD[1] = BasicFunctions.HI(newOldIndex);

            int error = RawData_Set(Memory.Events.ADR_EVENT_OLDINDEX, outD);
            return SyncError(error);
        }

        /// <summary>
        /// Same unsigned difference as Events_Get, or the error field if the counters could not be
        /// read.
        /// </summary>
        public int Events_NewCountGet()
        {
            ushort newFullIndex;
            ushort oldFullIndex;

            EventIndexes_Get(out newFullIndex, out oldFullIndex);

            if (IsError) return error;

            return (ushort)(newFullIndex - oldFullIndex);
        }

        /// <summary>
        /// True only when the pending count is strictly above COUNT_EVENTS.
        /// </summary>
        public bool Events_OverflowTest()
        {
            return Events_NewCountGet() > Memory.Events.COUNT_EVENTS;
        }


        /// <summary>
        /// Fills 128 blocks of SIZE_READ_BLOCK bytes with 0xFF, then sets both counters to 0xFFFF,
        /// so new minus old is 0 and Events_Get returns nothing until the new counter moves.
        /// </summary>
        public int Events_EraseAllEvents()
        {
            int error = 0;
            byte[] outD = new byte[Memory.Events.SIZE_READ_BLOCK];

            // setup 
            for (int i = 0; i < outD.Length; i++)
            {
                outD[i] = 255;
            }

            for (int i = 0; i < 128; i++)
            {
                error = RawData_Set(Memory.Events.ADR_EVENTS + i * Memory.Events.SIZE_READ_BLOCK, outD);
                if (Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i + 1, 128, EProgressingOperation.Events_Load);
            }

            outD = new byte[] { 255, 255 };
            // The two counter writes are OR-ed and checked once, so both are always attempted.
            error |= RawData_Set(Memory.Events.ADR_EVENT_NEWINDEX, outD);
            error |= RawData_Set(Memory.Events.ADR_EVENT_OLDINDEX, outD);

            return SyncError(error);
        }


        #endregion

        #region Dallas chips
        /// <summary>
        /// Reads the striped chip ID at ADR_DALLAS + index + k*256 straight into outItem.chipID, so
        /// outItem must already exist.
        /// </summary>
        public int DallasChip_Get(int index, ref Types.DallasChipItem outItem)
        {
            int error = RawMemoryBlockItem_Get(Memory.DallasChips.ADR_DALLAS + index, Memory.DallasChips.SIZE_DALLAS_ITEM, out outItem.chipID);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        public int DallasChip_Set(Types.DallasChipItem item)
        {
            // The item's own Index chooses the slot.
            return DallasChip_Set(item.Index, item);
        }

        public int DallasChip_Set(int index, Types.DallasChipItem item)
        {
            int error = RawMemoryBlockItem_Set(Memory.DallasChips.ADR_DALLAS + index, item.chipID);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(index);
        }

        // implementation of data load and save
        public int DallasList_Get(ref System.Collections.ArrayList outList)
        {
            // Each byte row comes in two SIZE_BLOCK_READ halves into raw[row, chip] and is then
            // transposed, so chip i gets raw[0.., i]. outList is appended to, not cleared, and the
            // return is its total Count; names come from the database slot with the same index, so
            // Database must be initialized.
            int error = 0;
            byte[,] raw = new byte[Memory.DallasChips.SIZE_DALLAS_ITEM, Memory.DallasChips.COUNT_DALLAS];
            for (int i = 0; i < Memory.DallasChips.SIZE_DALLAS_ITEM; i++)
            {
                byte[] data;
                error = RawData_Get(Memory.DallasChips.ADR_DALLAS + i * 256, Memory.DallasChips.SIZE_BLOCK_READ, out data);
                if (Errors.IsError(error)) return SyncError(error);
                // Only the bytes actually returned are copied; missing ones stay 0.
                for (int j = 0; j < data.Length; j++) raw[i, j] = data[j];
                if (this.ProgressReport != null) this.ProgressReport(i * 2, 16, EProgressingOperation.DallasList_Load);

                error = RawData_Get(Memory.DallasChips.ADR_DALLAS + i * 256 + Memory.DallasChips.SIZE_BLOCK_READ, Memory.DallasChips.SIZE_BLOCK_READ, out data);
                if (Errors.IsError(error)) return SyncError(error);
                for (int j = 0; j < data.Length; j++) raw[i, j + Memory.DallasChips.SIZE_BLOCK_READ] = data[j];
                if (this.ProgressReport != null) this.ProgressReport(i * 2 + 1, 16, EProgressingOperation.DallasList_Load);
            }
            // All COUNT_DALLAS slots become items, empty ones included.
            for (int i = 0; i < Memory.DallasChips.COUNT_DALLAS; i++)
            {
                byte[] tmp = new byte[Memory.DallasChips.SIZE_DALLAS_ITEM];
                for (int j = 0; j < Memory.DallasChips.SIZE_DALLAS_ITEM; j++) tmp[j] = raw[j, i];
                Types.DallasChipItem tmp2 = new Types.DallasChipItem(i, tmp, "");
                if (this.Database.DallasChips[i] != null)
                    tmp2.Name = this.Database.DallasChips[i].Name;
                outList.Add(tmp2);
            }
            return outList.Count;
        }

        public int DallasList_Set(System.Collections.ArrayList data)
        {
            Types.DallasChipItem[] l = (Types.DallasChipItem[])data.ToArray(typeof(Types.DallasChipItem));
            return DallasList_Set(l);
        }

        /// <summary>
        /// Needs at least COUNT_DALLAS entries indexed by slot; null or invalid entries become 0xFF
        /// bytes. The whole table is rebuilt in raw and written row by row in two halves, mirroring
        /// DallasList_Get, and the return is dciIn.Length rather than a count of valid chips.
        /// </summary>
        public int DallasList_Set(Types.DallasChipItem[] dciIn)
        {
            byte[,] raw = new byte[Memory.DallasChips.SIZE_DALLAS_ITEM, Memory.DallasChips.COUNT_DALLAS];
            for (int i = 0; i < Memory.DallasChips.COUNT_DALLAS; i++)
            {
                // zalomeni pole dat pro zadani na zarizeni
                for (int j = 0; j < Memory.DallasChips.SIZE_DALLAS_ITEM; j++) raw[j, i] = 255;
                if (dciIn[i] != null && dciIn[i].IsValid)
                    for (int j = 0; j < Memory.DallasChips.SIZE_DALLAS_ITEM; j++) raw[j, i] = dciIn[i].chipID[j];
            }

            for (int i = 0; i < Memory.DallasChips.SIZE_DALLAS_ITEM; i++)
            {
                int error;
                byte[] data = new byte[Memory.DallasChips.SIZE_BLOCK_READ];
                for (int j = 0; j < data.Length; j++) data[j] = raw[i, j];
                error = RawData_Set(Memory.DallasChips.ADR_DALLAS + i * 256, data);
                if (Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i * 2, 16, EProgressingOperation.DallasList_Save);

                for (int j = 0; j < data.Length; j++) data[j] = raw[i, j + Memory.DallasChips.SIZE_BLOCK_READ];
                error = RawData_Set(Memory.DallasChips.ADR_DALLAS + i * 256 + Memory.DallasChips.SIZE_BLOCK_READ, data);
                if (Errors.IsError(error)) return SyncError(error);
                if (this.ProgressReport != null) this.ProgressReport(i * 2 + 1, 16, EProgressingOperation.DallasList_Save);
            }
            return dciIn.Length;
        }

        /// <summary>
        /// Returns 0 on success rather than the write's own status.
        /// </summary>
        public int DallasRead_Enable()
        {
            int error = RawByte_Set(10447, 255);
            if (Errors.IsError(error)) return SyncError(error);
            return 0;
        }

        /// <summary>
        /// A first byte of 255 means nothing is captured and 0 is returned. Otherwise the chip
        /// bytes stay in data and the device's first byte is set back to 255, so the next call
        /// returns 0 unless that byte changes again; the result is data.Length.
        /// </summary>
        public int DallasRead_GetChip(out byte[] data)
        {
            int error = RawData_Get(Memory.DallasChips.ADR_READ_DALLAS, Memory.DallasChips.SIZE_DALLAS_ITEM, out data);
            if (Errors.IsError(error)) return SyncError(error);
            if (data[0] == 255) return 0;
            error = RawByte_Set(Memory.DallasChips.ADR_READ_DALLAS, 255);
            if (Errors.IsError(error)) return SyncError(error);
            return data.Length;
        }
        #endregion

        #region Database


        /// <summary>
        /// Replaces any existing database with an empty one; run it before any method that reads
        /// Database.
        /// </summary>
        public int Database_Init()
        {
            database = new TelnoZo.GSMCommCore.Device.Database.GSMDeviceDatabase();
            return 1;
        }

        /// <summary>
        /// Sections are bit flags and are processed in a fixed order. The first failure stops the
        /// method, and sections already filled stay in the database.
        /// </summary>
        public int Device_Fill_DB(Db.EDatabaseSection items)
        {
            int error;

            if ((items & Db.EDatabaseSection.PhoneItems) != 0)
            {
                System.Collections.ArrayList outList = new System.Collections.ArrayList();
                error = PhoneList_Get(ref outList);
                if (Errors.IsError(error)) return SyncError(error);
                database.SynchronizePhones(outList);
            }
            if ((items & Db.EDatabaseSection.DallasChips) != 0)
            {
                System.Collections.ArrayList outList = new System.Collections.ArrayList();
                error = DallasList_Get(ref outList);
                if (Errors.IsError(error)) return SyncError(error);
                database.SynchronizeDallas(outList);
            }
            if ((items & Db.EDatabaseSection.Calendar) != 0)
            {
                Types.CalendarDataArray kalendar;
                error = Calendar_Get(out kalendar);
                if (Errors.IsError(error)) return SyncError(error);
                database.Calendar = kalendar.Data;
            }
            if ((items & Db.EDatabaseSection.EventList) != 0)
            {
                System.Collections.ArrayList outList;
                // Reading events moves the device's old counter, so these records will not come
                // back from a later Events_Get.
                error = Events_Get(out outList);
                if (Errors.IsError(error)) return SyncError(error);
                database.SynchronizeEvents(outList);
            }

            // Success is 1 whatever the item counts.
            return 1;
        }

        /// <summary>
        /// Writes phones, Dallas chips and calendar from the database in that order; EventList has
        /// no write path here and is ignored. Returns the first error or 1 once all selected
        /// sections are written.
        /// </summary>
        public int DB_Fill_Device(Db.EDatabaseSection items)
        {
            int error = -1;
            if ((items & Db.EDatabaseSection.PhoneItems) != 0)
            {
                error = PhoneList_Set(database.PhoneItems);
                if (Errors.IsError(error)) return SyncError(error);
            }
            if ((items & Db.EDatabaseSection.DallasChips) != 0)
            {
                error = DallasList_Set(database.DallasChips);
                if (Errors.IsError(error)) return SyncError(error);
            }
            if ((items & Db.EDatabaseSection.Calendar) != 0)
            {
                error = Calendar_Set(database.Calendar);
                if (Errors.IsError(error)) return SyncError(error);
            }
            return 1;
        }
        #endregion

        #region Settings
        /// <summary>
        /// Fetched lazily only when online; otherwise, with nothing cached, the offline constant is
        /// returned. Padding turns serial 7 into 007, and a failed online read leaves the empty
        /// string, which pads to 000.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (serialNumber == "")
                {
                    if (mode == EMode.Online)
                    {
                        SerialNumber_Get(ref serialNumber);
                    }
                    else
                    {
                        return Memory.OFFLINE_SERIAL_NUMBER;
                    }
                }
                return serialNumber.PadLeft(3, '0');
            }
        }

        /// <summary>
        /// The serial number is one byte shown in decimal, 0-255, so the string has 1-3 characters,
        /// and that length is the success value.
        /// </summary>
        private int SerialNumber_Get(ref string serialNumber)
        {
            byte num = 0;
            int error = RawByte_Get(Memory.ADR_SERIAL_NUMBER, out num);
            if (Errors.IsError(error)) return SyncError(error);
            serialNumber = num.ToString();
            return SyncError(serialNumber.Length);
        }

        /// <summary>
        /// Old firmware shares the RE1 byte with the sync-on-SMS flag, so only MASK_SWTIME_RE1 bits
        /// are returned; new firmware has separate addresses. Both reads always run, and their
        /// results are OR-ed and checked together.
        /// </summary>
        private int SwTimes_Get(out byte re1, out byte re2)
        {
            int error = 0;
            if (OldFWVersion)
            {
                error = RawByte_Get(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, out re1);
                error |= RawByte_Get(Memory.SwitchingTimesOld.ADR_SWTIME_RE2, out re2);
                if (Errors.IsError(error)) return SyncError(error);
                re1 = (byte)(re1 & Memory.SwitchingTimesOld.MASK_SWTIME_RE1);
            }
            else
            {
                error = RawByte_Get(Memory.SwitchingTimesNew.ADR_SWTIME_RE1, out re1);
                error |= RawByte_Get(Memory.SwitchingTimesNew.ADR_SWTIME_RE2, out re2);
                if (Errors.IsError(error)) return SyncError(error);
            }
            return error;
        }

        /// <summary>
        /// Old firmware: read-modify-write of the shared byte keeps the stored sync-on-SMS bits and
        /// replaces only the time bits, then writes RE2.
        /// </summary>
        private int SwTimes_Set(byte re1, byte re2)
        {
            int error = 0;
            if (OldFWVersion)
            {
                byte di;
                error = RawByte_Get(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, out di);      // zjistim to sync-on-sms
                if (Errors.IsError(error)) return SyncError(error);
                di &= Memory.SwitchingTimesOld.MASK_SYNC_ON_SMS;
                re1 &= Memory.SwitchingTimesOld.MASK_SWTIME_RE1;
                // += merges the kept flag bits with the masked time bits.
                re1 += di;
                error = RawByte_Set(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, re1);
                error |= RawByte_Set(Memory.SwitchingTimesOld.ADR_SWTIME_RE2, re2);
                if (Errors.IsError(error)) return SyncError(error);
            }
            else
            {
                error = RawByte_Set(Memory.SwitchingTimesNew.ADR_SWTIME_RE1, re1);
                error |= RawByte_Set(Memory.SwitchingTimesNew.ADR_SWTIME_RE2, re2);
                if (Errors.IsError(error)) return SyncError(error);
            }
            return error;
        }

        /// <summary>
        /// Old firmware keeps the flag in the RE1 switching-time byte and needs every mask bit set;
        /// new firmware keeps it in the bit-settings byte, where any mask bit counts.
        /// </summary>
        private int SyncOnSMS_Get(out bool sync)
        {
            int error = 0;
            sync = false;
            byte sos;
            if (OldFWVersion)
            {
                error = RawByte_Get(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, out sos);
                if (Errors.IsError(error)) return SyncError(error);
                sync = (sos & Memory.SwitchingTimesOld.MASK_SYNC_ON_SMS) == Memory.SwitchingTimesOld.MASK_SYNC_ON_SMS ? true : false;
            }
            else
            {
                error = RawByte_Get(Memory.BitSettings.ADR_BIT_SETTINGS, out sos);
                if (Errors.IsError(error)) return SyncError(error);
                sync = (sos & GSMCommCore.Protocol.Memory.BitSettings.MASK_SYNC_ON_SMS) > 0;
            }
            return error;
        }

        /// <summary>
        /// Read-modify-write on whichever byte holds the flag, so its other bits are kept.
        /// </summary>
        private int SyncOnSMS_Set(bool sync)
        {
            int error = 0;
            byte sos;
            if (OldFWVersion)
            {
                error = RawByte_Get(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, out sos);
                if (Errors.IsError(error)) return SyncError(error);
                sos &= Memory.SwitchingTimesOld.MASK_SWTIME_RE1;
                if (sync) sos += Memory.SwitchingTimesOld.MASK_SYNC_ON_SMS;
                else sos &= Memory.SwitchingTimesOld.MASK_SWTIME_RE1;
                error = RawByte_Set(Memory.SwitchingTimesOld.ADR_SWTIME_RE1, sos);
                if (Errors.IsError(error)) return SyncError(error);
            }
            else
            {
                error = RawByte_Get(Memory.BitSettings.ADR_BIT_SETTINGS, out sos);
                if (Errors.IsError(error)) return SyncError(error);
                    
                // 0xFF minus the mask clears exactly the flag bits before they are set again.
                sos &= (byte)(0xFF - GSMCommCore.Protocol.Memory.BitSettings.MASK_SYNC_ON_SMS);
                if (sync) sos += GSMCommCore.Protocol.Memory.BitSettings.MASK_SYNC_ON_SMS;
                else sos = (byte)(sos & (0xFF - GSMCommCore.Protocol.Memory.BitSettings.MASK_SYNC_ON_SMS));

                error = RawByte_Set(Memory.BitSettings.ADR_BIT_SETTINGS, sos);
                if (Errors.IsError(error)) return SyncError(error);
            }
            return error;
        }
        
        /// <summary>
        /// Reads six groups in a fixed order and reports progress 1 to 6; the first failure returns
        /// with the fields already filled left in dSet. Success returns the last read's status.
        /// </summary>
        public int DeviceSettings_Get(ref Types.DeviceSettings dSet)
        {
            int numberOfItems = 6;

            int error = 0;

            // synchronizace po smsce a reset cas
            byte re1;
            byte re2;
            error = SwTimes_Get(out re1, out re2);
            if (Errors.IsError(error)) return SyncError(error);
            byte[] outD;
            bool sosms;
            error = SyncOnSMS_Get(out sosms);
            if (Errors.IsError(error)) return SyncError(error);

            dSet.Re1SwTime = re1;
            dSet.Re2SwTime = re2;
            dSet.SyncOnSMS = sosms;
            if (this.ProgressReport != null) this.ProgressReport(1, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            // ostatni bitove nastaveni
            error = RawByte_Get(Memory.BitSettings.ADR_BIT_SETTINGS, out re1);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.BitSettings = re1;
            if (this.ProgressReport != null) this.ProgressReport(2, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            // alarm byty
            error = RawData_Get(Memory.Alarm.ADR_ALARM_SETTINGS, 2, out outD);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.Alarm1Settings = outD[0];
            dSet.Alarm2Settings = outD[1];
            if (this.ProgressReport != null) this.ProgressReport(3, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            // alarm casy
            error = RawData_Get(Memory.Alarm.ADR_ALARM_TIMES, 6, out outD);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.Alarm1WaitTime = outD[0];
            dSet.Alarm2WaitTime = outD[1];
            dSet.Alarm1GoTime = outD[2];
            dSet.Alarm2GoTime = outD[3];
            dSet.AlarmRecoveryTime = outD[4];
            dSet.AlarmRingBackDuration = outD[5];
            if (this.ProgressReport != null) this.ProgressReport(4, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            // napajeci napeti
            error = RawData_Get(Memory.Battery.ADR_BATTERY_BEGIN, 3, out outD);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.SmsOnPowerDownTimeout = outD[0];
            dSet.SmsBeforeTurnOffTimeout = outD[1];
            dSet.TurnOffVoltage = outD[2];
            error = RawByte_Get(Memory.Battery.ADR_RING_ON_POWD, out re1);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.RingOnPowerDownInterval = re1;
            if (this.ProgressReport != null) this.ProgressReport(5, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            // default pro pripisovane karty
            error = RawData_Get(Memory.PensionDefaults.ADR_DEFAULTS_BEGIN, 2, out outD);
            if (Errors.IsError(error)) return SyncError(error);
            dSet.PensionDefaultValidity = outD[0];
            dSet.PensionDefaultPermission = outD[1];
            if (this.ProgressReport != null) this.ProgressReport(6, numberOfItems, EProgressingOperation.DeviceSettings_Load);

            return error;
        }

        /// <summary>
        /// Writes the same six groups in the same order. On new firmware SyncOnSMS_Set edits the
        /// bit-settings byte and the next step writes dSet.BitSettings over the whole byte, so the
        /// flag stored is the one inside dSet.BitSettings.
        /// </summary>
        public int DeviceSettings_Set(Types.DeviceSettings dSet)
        {
            int numberOfItems = 6;

            int error = 0;

            // synchronizace po smsce a reset cas
            error = SwTimes_Set(dSet.Re1SwTime, dSet.Re2SwTime);
            if (Errors.IsError(error)) return SyncError(error);
            error = SyncOnSMS_Set(dSet.SyncOnSMS);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(1, numberOfItems, EProgressingOperation.DeviceSettings_Save);

            // ostatni bitove nastaveni
            error = RawByte_Set(Memory.BitSettings.ADR_BIT_SETTINGS, dSet.BitSettings);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(2, numberOfItems, EProgressingOperation.DeviceSettings_Save);

            // alarm byty
            byte[] data = new byte[2];
            data[0] = dSet.Alarm1Settings;
            data[1] = dSet.Alarm2Settings;
            error = RawData_Set(Memory.Alarm.ADR_ALARM_SETTINGS, data);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(3, numberOfItems, EProgressingOperation.DeviceSettings_Save);

            // alarm casy
            data = new byte[6];
            data[0] = dSet.Alarm1WaitTime;
            data[1] = dSet.Alarm2WaitTime;
            data[2] = dSet.Alarm1GoTime;
            data[3] = dSet.Alarm2GoTime;
            data[4] = dSet.AlarmRecoveryTime;
            data[5] = dSet.AlarmRingBackDuration;
            error = RawData_Set(Memory.Alarm.ADR_ALARM_TIMES, data);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(4, numberOfItems, EProgressingOperation.DeviceSettings_Save);

            // napajeci napeti
            data = new byte[3];
            data[0] = dSet.SmsOnPowerDownTimeout;
            data[1] = dSet.SmsBeforeTurnOffTimeout;
            data[2] = dSet.TurnOffVoltage;
            error = RawData_Set(Memory.Battery.ADR_BATTERY_BEGIN, data);
            if (Errors.IsError(error)) return SyncError(error);
            error = RawByte_Set(Memory.Battery.ADR_RING_ON_POWD, dSet.RingOnPowerDownInterval);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(5, numberOfItems, EProgressingOperation.DeviceSettings_Save);


            // default pro pripisovane karty
            data = new byte[2];
            data[0] = dSet.PensionDefaultValidity;
            data[1] = dSet.PensionDefaultPermission;
            error = RawData_Set(Memory.PensionDefaults.ADR_DEFAULTS_BEGIN, data);
            if (Errors.IsError(error)) return SyncError(error);
            if (this.ProgressReport != null) this.ProgressReport(6, numberOfItems, EProgressingOperation.DeviceSettings_Save);

            return error;
        }

        #endregion

        #region Security


        /// <summary>
        /// Characters are taken byte by byte up to the first 0xFF or the end of SIZE_PASS, each
        /// byte used as a char code 0-255.
        /// </summary>
        public int Pass_Get(out string data)
        {
            data = "";
            byte[] raw;
            int error = RawData_Get(Memory.Pass.ADR_PASS, Memory.Pass.SIZE_PASS, out raw);
            if (Errors.IsError(error)) return SyncError(error);
            foreach (byte b in raw)
            {
                if (b == 0xFF) break;
                data += System.Convert.ToChar(b);
            }
            return error;
        }

        /// <summary>
        /// Text past SIZE_PASS characters is cut and the rest padded with 0xFF; Convert.ToByte
        /// throws OverflowException for a character above 255.
        /// </summary>
        public int Pass_Set(string data)
        {
            byte[] raw = new byte[Memory.Pass.SIZE_PASS];
            for (int i = 0; i < Memory.Pass.SIZE_PASS; i++)
            {
                raw[i] = i < data.Length ? System.Convert.ToByte(data[i]) : (byte)255;
            }
            int error = RawData_Set(Memory.Pass.ADR_PASS, raw);
            if (Errors.IsError(error)) return SyncError(error);
            return error;
        }
        #endregion

        #region Version
        public string FW_Version
        {
            get
            {
                // A zero first byte counts as not read; when not online the offline constant is
                // returned instead of reading.
                if (fwVersion[0] == 0)
                {
                    if (mode == EMode.Online)
                    {
                        FW_Version_Get(ref fwVersion);
                    }
                    else
                    {
                        return Memory.OFFLINE_SERIAL_NUMBER;
                    }
                }
                return GetStringValue(fwVersion);
            }
        }

        /// <summary>
        /// The out array replaces fwVer, so fwVersion takes whatever length the layer returns, and
        /// success returns that length.
        /// </summary>
        private int FW_Version_Get(ref byte[] fwVer)
        {
            int error = RawData_Get(Memory.FwVersion.ADR_FWV, Memory.FwVersion.SIZE_FWV, out fwVer);
            if (Errors.IsError(error)) return SyncError(error);
            return SyncError(fwVer.Length);
        }

        /// <summary>
        /// Old firmware gets a fixed string; otherwise bytes are printed last first as two hex
        /// digits joined by dots, so {0x05, 0x01, 0x02} gives 02.01.05.
        /// </summary>
        private string GetStringValue(byte[] data)
        {
            if (this.OldFWVersion) return Memory.FwVersion.OLD_FWV_STRING;
            string ver = data[data.Length - 1].ToString("X2");
            for (int i = data.Length - 2; i >= 0; i--)
            {
                ver += "." + data[i].ToString("X2");
            }
            return ver;
        }

        /// <summary>
        /// Evaluated on every use from the first version byte, so it follows any re-read of
        /// fwVersion.
        /// </summary>
        private bool OldFWVersion
        {
            get { return fwVersion[0] == Memory.FwVersion.OLD_FWV_VALUE; }
        }
        #endregion

        #region Reset memory
        /// <summary>
        /// Resetuje opravneni 4-platne a 8-mi platne tabulky.
        /// </summary>
        /// <returns>Error code.</returns>
        public int ResetPermissions()
        {
            int error = 0;
            byte[] halfPage = new byte[128];
            byte[] shortHalfPage = new byte[127];
            byte[] secondHalf;
            // Old firmware writes 127 bytes in each upper half, leaving the last byte of each
            // 256-byte table untouched.
            if (this.OldFWVersion) secondHalf = shortHalfPage;
            else secondHalf = halfPage;
            // The 1792 table is zeroed first and the 1536 table then filled with 0x0F; each pair's
            // results are OR-ed and checked after both writes.
            error = RawData_Set(1792, halfPage);                             // 128 zaznamu
            if (this.ProgressReport != null) this.ProgressReport(1, 4, EProgressingOperation.Permissions_Save);
            error |= RawData_Set(1920, secondHalf);                        // 128 zaznamu
            if (this.ProgressReport != null) this.ProgressReport(2, 4, EProgressingOperation.Permissions_Save);
            if (Errors.IsError(error)) return SyncError(error);
            for (int i = 0; i < halfPage.Length; i++)
            {
                halfPage[i] = 0x0F;
            }
            // shortHalfPage is filled too because on old firmware secondHalf refers to it; on new
            // firmware secondHalf is halfPage itself.
            for (int i = 0; i < shortHalfPage.Length; i++)
            {
                shortHalfPage[i] = 0x0F;
            }
            error = RawData_Set(1536, halfPage);                             // 128 zaznamu
            if (this.ProgressReport != null) this.ProgressReport(3, 4, EProgressingOperation.Permissions_Save);
            error |= RawData_Set(1664, secondHalf);                        // 128 zaznamu
            if (this.ProgressReport != null) this.ProgressReport(4, 4, EProgressingOperation.Permissions_Save);
            if (Errors.IsError(error)) return SyncError(error);
            return error;
        }

        /// <summary>
        /// Resetuje credity vsech telefonnich cisel.
        /// </summary>
        /// <returns>Error code.</returns>
        public int ResetCredits()
        {
            int error = 0;

            // One 128-byte block holds 32 entries of FF FF 00 00; eight copies cover the 1024-byte
            // credit table PhoneList_Get reads, 256 slots.
            byte[] credData = new byte[128];

            for (int j = 0; j < 32; j++)
            {
                credData[j * 4] = 0xFF;
                credData[j * 4 + 1] = 0xFF;
                credData[j * 4 + 2] = 0;
                credData[j * 4 + 3] = 0;
            }

            for (int i = 0; i < 8; i++)
            {
                error = RawData_Set(Memory.PhoneItems.ADR_CREDIT + (i * 128), credData);
                if (this.ProgressReport != null) this.ProgressReport(i, 7, EProgressingOperation.Credit_Save);
                if (Errors.IsError(error)) return SyncError(error);
            }

            return error;
        }

       /// <summary>
        /// Resetuje platnosti vsech telefonnich cisel.
        /// </summary>
        /// <returns>Error code.</returns>
        public int ResetValidities()
        {
           int error = 0;

           // Four 128-byte blocks of 0xFF cover the 512-byte validity table, 2 bytes for each of
           // 256 slots.
           byte[] valPostData = new byte[128];

           for (int i = 0; i < valPostData.Length; i++) valPostData[i] = 0xFF;

           for (int i = 0; i < 4; i++)
           {
               error = RawData_Set(Memory.PhoneItems.ADR_VALIDITY + (i * 128), valPostData);
                if (this.ProgressReport != null) this.ProgressReport(i, 3, EProgressingOperation.Validity_Save);              
                if (Errors.IsError(error)) return SyncError(error);
           }

            return error;
        }

       /// <summary>
        /// Resetuje kalendar.
        /// </summary>
        /// <returns>Error code.</returns>
        public int ResetCalendar()
        {
            // Writes a default CalendarDataArray through the normal 7-day write.
            return Calendar_Set(new Types.CalendarDataArray());
        }


        /// <summary>
        /// Resetuje systemove hodnoty.
        /// </summary>
        /// <returns>Error code.</returns>
        public int ResetSystemValues()
        {
            // Writes three zero bytes in one transfer.
            int addrStart = 10436;
            byte[] data = new byte[3];
            return RawData_Set(addrStart, data);
        }

        #endregion

        #region Time
        /// <summary>
        /// Sent as a command, not a memory write: six bytes of year minus 2000, month, day, hour,
        /// minute and second, each cast to a byte, so only year offsets 0-255 fit.
        /// </summary>
        public int Time_Set(DateTime date)
        {
            byte[] togo = new byte[6];
            togo[0] = (byte)(date.Year - 2000);
            togo[1] = (byte)date.Month;
            togo[2] = (byte)date.Day;
            togo[3] = (byte)date.Hour;
            togo[4] = (byte)date.Minute;
            togo[5] = (byte)date.Second;

            int error = DataLayer.SendCommand(deviceAddress, Types.Commands.CMD_WRITE_TIME, togo);
            if (Errors.IsError(error)) return SyncError(error);
            return error;
        }
        #endregion
    }
}
