/*
 * Keeps an in-memory copy of the device's data: phone records, group names, Dallas chips, the
 * calendar bytes and an event list. Each fixed section is an array sized by a Memory constant, and
 * callers address it by slot index. The IGSMDevice members read and write these sections directly
 * and return 0. The Synchronize methods fold in lists read from a device, and AssignNames matches
 * event numbers against the stored phones and chips to fill in names. Clear resets chosen sections
 * to fresh empty storage.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TelnoZo.GSMCommCore.Protocol;


namespace TelnoZo.GSMCommCore.Device.Database
{
    [System.Serializable]
    public class GSMDeviceDatabase : IGSMDevice
    {
        /// <summary>
        /// A slot is null when it holds no record; most readers skip null slots, but the credit,
        /// validity and permission accessors require a filled slot.
        /// </summary>
        private PhoneDataItem[] phoneItems = new PhoneDataItem[Memory.PhoneItems.COUNT_PHONES];
        private string[] groupNames = new string[Memory.Calendar.COUNT_GROUPS];
        private DallasChipItem[] dallasChips = new DallasChipItem[Memory.DallasChips.COUNT_DALLAS];
        private byte[] calendar = new byte[Memory.Calendar.SIZE_CALENDAR];
        /// <summary>
        /// Stays null until events are added or the section is cleared; Events_Get reports
        /// DB_NO_DATA only while it is null.
        /// </summary>
        private ArrayList eventList;
        private uint lastTimeStamp;


        public PhoneDataItem[] PhoneItems
        {
            get { return phoneItems; }
            set { phoneItems = value; }
        }

        public string[] GroupNames
        {
            get { return groupNames; }
            set { groupNames = value; }
        }

        public DallasChipItem[] DallasChips
        {
            get { return dallasChips; }
            set { dallasChips = value; }
        }

        public byte[] Calendar
        {
            get { return calendar; }
            set { calendar = value; }
        }

        public ArrayList EventList
        {
            get { return eventList; }
            set { eventList = value; }
        }

        public uint LastTimeStamp
        {
            get { return lastTimeStamp; }
            set { lastTimeStamp = value; }
        }

        /// <summary>
        /// Returns what was in the slot, which is null if the slot was already empty.
        /// </summary>
        public PhoneDataItem DeletePhones(int index)
        {
            PhoneDataItem temp = phoneItems[index]; //try to clear phone
            phoneItems[index] = null;

            return temp;
        }


        public bool CheckForDuplicity(PhoneDataItem phToCompare)
        {
            foreach (PhoneDataItem item in this.PhoneItems)
            {
                if (item != null)
                {
                    // Skips the entry at the same Position, so a record already stored is not
                    // reported as a duplicate of itself.
                    if (item.Position != phToCompare.Position)
                    {
                        // CompareToPhone compares trailing digits over the length of the shorter
                        // number, so "+1234567" and "+4567" count as equal.
                        int result = phToCompare.CompareToPhone(item);
                        if (result == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /* checks for duplicity in numbers, not in their positions */
        public bool CheckForDuplicity(DallasChipItem dallasToCompare)
        {
            foreach (DallasChipItem item in this.DallasChips)
            {
                if (item != null)
                {
                    // Skips the entry with the same Index so a stored chip does not match itself;
                    // the ChipID hex strings are then compared.
                    if (item.Index != dallasToCompare.Index)
                    {
                        int result = dallasToCompare.ChipID.CompareTo(item.ChipID);
                        if (result == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public PhoneDataItem SynchronizePhones(PhoneDataItem item)
        {
            // Overwrites by the item's own Position, which must lie within the array.
            phoneItems[item.Position] = item;
            return item;
        }


        public void SynchronizePhones(ArrayList data)
        {
            // Marks each slot that the incoming list fills; slots left unmarked are emptied at the
            // end.
            bool[] temp = new bool[Memory.PhoneItems.COUNT_PHONES];
            int position;
            for (int i = 0; i < Memory.PhoneItems.COUNT_PHONES; i++)
            {
                temp[i] = false;
            }
            for (int i = 0; i < data.Count; i++)
            {
                position = ((PhoneDataItem)data[i]).Position;
                // Items with a Position outside the array are ignored.
                if (position >= 0 && position < Memory.PhoneItems.COUNT_PHONES)
                {

                    if (phoneItems[position] == null)
                    {
                        phoneItems[position] = (PhoneDataItem)data[i];
                    }
                    // Merge copies the stored names onto the incoming item and returns the
                    // incoming item, so the device data replaces the record while the names are
                    // kept. On an empty slot the incoming item is first stored, so it merges with
                    // itself. If two items share a position, the later one takes the names of the
                    // earlier one.
                    phoneItems[position] = phoneItems[position].Merge((PhoneDataItem)data[i]);
                    temp[position] = true;
                }
            }
            for (int i = 0; i < Memory.PhoneItems.COUNT_PHONES; i++)
            {
                if (temp[i] == false)
                {
                    phoneItems[i] = null;
                }
            }
        }

        public void SynchronizeDallas(ArrayList data)
        {
            // Items are placed by their order in the list, not by their Index, so the list must
            // hold at most COUNT_DALLAS items.
            for (int i = 0; i < data.Count; i++)
            {
                if (dallasChips[i] == null)
                {
                    dallasChips[i] = (DallasChipItem)data[i];
                }
                else
                {
                    // An existing entry keeps its Index and Name, and takes only the new chip ID
                    // bytes.
                    dallasChips[i].chipID = ((DallasChipItem)(data[i])).chipID;
                }

            }
        }

        public void SynchronizeDallas(DallasChipItem data)
        {
            this.dallasChips[data.Index] = data;
        }

        public void SynchronizeEvents(ArrayList data)
        {
            if (eventList == null)
            {
                eventList = new ArrayList();
            }
            // Appends every item with no duplicate check, so syncing the same events twice lists
            // them twice.
            foreach(object item in data)
            {
                eventList.Add(item);
            }
        }

        /// <summary>
        /// Adds AppEvent to internal application event list.
        /// </summary>
        /// <param name="ev">Event to add.</param>
        /// <returns>Positive number - operation success. Negative - error occured. <see cref="TelnoZo.GSMCommCore.Protocol.Errors"/></returns>
        public int Events_AddAppEvent(AppEvent ev)
        {
            if (eventList == null)
            {
                eventList = new ArrayList();
            }
            eventList.Add(ev);
            return 0;
        }

        /// <summary>
        /// Fills ordinary events with number by names.
        /// </summary>
        /// <param name="evList"></param>
        public void AssignNames(ref ArrayList evList)
        {
            // Each entry must be an EventBase. Only exact OrdinaryEvent instances are named, and
            // events with an empty Number are skipped.
            foreach (EventBase item in evList)
            {
                if (item.GetType() == typeof(OrdinaryEvent))
                {
                    OrdinaryEvent evItem = (OrdinaryEvent)item;

                    if (evItem.Number == "")
                    {
                        continue;
                    }
                    if (evItem.EventID == Memory.Events.EventList.AL1_DISARMED_CHIP
                        || evItem.EventID == Memory.Events.EventList.AL1_DISARMED_CHIP + Memory.Events.EventList.AL2_OFFSET) //dallas
                    {
                        for (int i = 0; i < this.DallasChips.Length; i++)
                        {
                            if (this.DallasChips[i] != null)
                            {
                                string disp;
                                // The display form has 12 hex characters; dropping 3 leaves 9.
                                disp = this.DallasChips[i].ChipID_DisplayFormat;
                                disp = disp.Remove(0, 3);
                                string phone = evItem.Number;
                                // For Dallas events ResolveNumber gives "DC: " followed by 9 hex
                                // characters, so dropping 4 characters lines the two up for
                                // comparison.
                                phone = phone.Remove(0, 4);

                                if (phone == disp)
                                {
                                    
                                    evItem.Name = this.DallasChips[i].Name;
                                    break;
                                }
                            }
                        }
                    }
                    else //phone
                    {
                        for (int i = 0; i < this.PhoneItems.Length; i++)
                        {
                            if (this.PhoneItems[i] != null)
                            {
                                string phToCompare = this.PhoneItems[i].PhoneNumber;
                                // The stored number starts with "+" and may carry a prefix, so it
                                // is cut down to its trailing characters. For example, "+1234567"
                                // against the event number "4567" becomes "4567" and matches. The
                                // first match wins.
                                if (phToCompare.Length > evItem.Number.Length)
                                {
                                    phToCompare = phToCompare.Remove(0, phToCompare.Length - evItem.Number.Length);
                                }
                                if (evItem.Number == phToCompare)
                                {
                                    
                                    evItem.Name = this.PhoneItems[i].WholeName;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
        }


        public enum ESyncDirection
        {
            GSM_TO_PC,
            PC_TO_GSM
        }

        public void Clear(EDatabaseSection flags)
        {
            // Each set flag replaces only its own section with new empty storage, so several
            // sections can be reset in one call.
            if ((flags & EDatabaseSection.PhoneItems) != 0)
            {
                phoneItems = new PhoneDataItem[Memory.PhoneItems.COUNT_PHONES];
            }
            if ((flags & EDatabaseSection.GroupLabels) != 0)
            {
                groupNames = new string[Memory.Calendar.COUNT_GROUPS];
            }
            if ((flags & EDatabaseSection.DallasChips) != 0)
            {
                dallasChips = new DallasChipItem[Memory.DallasChips.COUNT_DALLAS];
            }
            if ((flags & EDatabaseSection.Calendar) != 0)
            {
                calendar = new byte[Memory.Calendar.SIZE_CALENDAR];
            }
            if ((flags & EDatabaseSection.EventList) != 0)
            {
                // The event list is left empty rather than null, so Events_Get afterwards returns
                // 0 with an empty list.
                eventList = new ArrayList();
            }
        }


        #region IGSMDevice Members

        public int Calendar_Get(out CalendarDataArray calendar)
        {
            // The wrapper holds the stored array itself, so changes made through it change this
            // database's calendar.
            calendar = new CalendarDataArray(this.calendar);
            return 0;
        }

        public int Calendar_Set(CalendarDataArray calendar)
        {
            // Stores the caller's array itself rather than a copy.
            this.calendar = calendar.Data;
            return 0;
        }

        public int PhoneRecord_Get(int index, ref PhoneDataItem outItem)
        {
            outItem = this.phoneItems[index];
            return 0;
        }

        public int PhoneRecord_Set(int index, PhoneDataItem record)
        {
            // The slot comes from the index argument, not from record.Position; a negative
            // Position empties that slot.
            if (record.Position < 0) //delete
            {
                phoneItems[index] = null;
            }
            else
            {
                phoneItems[index] = record;
            }
            return 0;
        }

        public int PhoneList_Get(ref ArrayList outList)
        {
            // Replaces whatever the caller passed with a new list of the filled slots in slot
            // order.
            outList = new ArrayList(); //clean up
            foreach (PhoneDataItem item in phoneItems)
            {
                if (item != null)
                {
                    outList.Add(item);
                }
            }
            return 0;
        }

        public int PhoneList_Set(PhoneDataItem[] data)
        {
            phoneItems = data;
            return 0;
        }

        public int PermissionsData_Set(int index, ushort perm)
        {
            // The slot must already hold a record.
            phoneItems[index].Permissions = perm;
            return 0;
        }

        public int DallasChip_Get(int index, ref DallasChipItem outItem)
        {
            outItem = dallasChips[index];
            return 0;
        }

        public int DallasChip_Set(int index, DallasChipItem item)
        {
            dallasChips[index] = item;
            return 0;
        }

        public int DallasList_Get(ref ArrayList outList)
        {
            // Appends to the caller's list, which must not be null. An empty slot appears as a
            // placeholder chip with that index and an ID of all 0xFF bytes, so the list always has
            // COUNT_DALLAS entries.
            for (int i = 0; i < Memory.DallasChips.COUNT_DALLAS; i++)
            {
                if (dallasChips[i] == null)
                {
                    DallasChipItem temp = new DallasChipItem(i);
                    outList.Add(temp);
                }
                else
                {
                    outList.Add(dallasChips[i]);
                }
            }
            return 0;
        }

        public int DallasList_Set(DallasChipItem[] data)
        {
            dallasChips = data;
            return 0;
        }

        public int CreditData_Get(int index, ref byte[] credit)
        {
            credit = phoneItems[index].CreditRawData;
            return 0;
        }

        public int CreditData_Set(int index, byte[] credit)
        {
            phoneItems[index].CreditRawData = credit;
            return 0;
        }

        public int Validity_Get(int index, ref byte[] validity)
        {
            validity = phoneItems[index].ValidityRawData;
            return 0;
        }

        public int Validity_Set(int index, byte[] validity)
        {
            phoneItems[index].ValidityRawData = validity;
            return 0;
        }

        public int Events_Get(out ArrayList events)
        {
            events = new ArrayList();
            if (eventList == null)
            {
                return Errors.DB_NO_DATA;
            }
            // Each entry must be an EventBase; null entries are left out.
            foreach (EventBase item in eventList)
            {
                if (item != null)
                {
                    events.Add(item);
                }
            }
            return 0;
        }

        #endregion
    }
}
