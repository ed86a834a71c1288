// Part of the Aspose.Email replacement: the calls into Debian's libpff (libpff.so.1, package
// libpff1), which does the PST reading, and the property bag that holds what it reads.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Aspose.Email.Storage.Pst
{
    internal static class Libpff
    {
        const string Lib = "libpff.so.1";

        [DllImport(Lib)] public static extern int libpff_file_initialize(ref IntPtr file, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_open(IntPtr file, string filename, int accessFlags, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_close(IntPtr file, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_free(ref IntPtr file, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_get_message_store(IntPtr file, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_get_root_folder(IntPtr file, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_file_get_item_by_identifier(IntPtr file, uint identifier, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_item_free(ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_item_get_number_of_record_sets(IntPtr item, out int count, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_item_get_record_set_by_index(IntPtr item, int index, ref IntPtr recordSet, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_set_free(ref IntPtr recordSet, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_set_get_number_of_entries(IntPtr recordSet, out int count, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_set_get_entry_by_index(IntPtr recordSet, int index, ref IntPtr entry, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_free(ref IntPtr entry, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_entry_type(IntPtr entry, out uint type, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_value_type(IntPtr entry, out uint type, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_data_size(IntPtr entry, out UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_data(IntPtr entry, byte[] data, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_data_as_utf8_string_size(IntPtr entry, out UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_data_as_utf8_string(IntPtr entry, byte[] data, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_record_entry_get_name_to_id_map_entry(IntPtr entry, ref IntPtr mapEntry, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_name_to_id_map_entry_get_type(IntPtr mapEntry, out byte type, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_name_to_id_map_entry_get_number(IntPtr mapEntry, out uint number, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_name_to_id_map_entry_get_guid(IntPtr mapEntry, byte[] guid, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_folder_get_number_of_sub_folders(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_folder_get_sub_folder(IntPtr folder, int index, ref IntPtr subFolder, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_folder_get_number_of_sub_messages(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_folder_get_sub_message(IntPtr folder, int index, ref IntPtr message, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_message_get_recipients(IntPtr message, ref IntPtr recipients, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_message_get_number_of_attachments(IntPtr message, out int count, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_message_get_attachment(IntPtr message, int index, ref IntPtr attachment, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_attachment_get_type(IntPtr attachment, out int type, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_attachment_get_data_size(IntPtr attachment, out ulong size, ref IntPtr error);
        [DllImport(Lib)] public static extern long libpff_attachment_data_read_buffer(IntPtr attachment, byte[] buffer, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] public static extern int libpff_attachment_get_item(IntPtr attachment, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] static extern void libpff_error_free(ref IntPtr error);
        [DllImport(Lib)] static extern int libpff_error_sprint(IntPtr error, byte[] text, UIntPtr size);

        /// <summary>
        /// Frees the error libpff returned, and throws where the call failed (-1). 0, "not
        /// available", and 1 are handed back.
        /// </summary>
        public static int Check(int result, ref IntPtr error, string call)
        {
            string message = string.Empty;
            if (error != IntPtr.Zero)
            {
                byte[] text = new byte[1024];
                libpff_error_sprint(error, text, (UIntPtr)text.Length);
                message = Encoding.UTF8.GetString(text).TrimEnd('\0');
                libpff_error_free(ref error);
                error = IntPtr.Zero;
            }
            if (result < 0)
            {
                throw new InvalidOperationException("libpff: " + call + " failed: " + message);
            }
            return result;
        }

        public static void Free(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            libpff_item_free(ref item, ref error);
            Check(0, ref error, "libpff_item_free");
        }

        /// <summary>
        /// Reads every entry of one record set of an item. Named properties are keyed by their
        /// property set GUID and number from the name-to-id map, all others by their tag.
        /// </summary>
        public static Dictionary<string, object> ReadRecordSet(IntPtr item, int index)
        {
            Dictionary<string, object> bag = new Dictionary<string, object>();
            IntPtr error = IntPtr.Zero, set = IntPtr.Zero;
            if (Check(libpff_item_get_record_set_by_index(item, index, ref set, ref error), ref error, "get_record_set") != 1)
            {
                return bag;
            }
            try
            {
                int count;
                Check(libpff_record_set_get_number_of_entries(set, out count, ref error), ref error, "get_number_of_entries");
                for (int i = 0; i < count; i++)
                {
                    IntPtr entry = IntPtr.Zero;
                    if (Check(libpff_record_set_get_entry_by_index(set, i, ref entry, ref error), ref error, "get_entry_by_index") != 1)
                    {
                        continue;
                    }
                    try
                    {
                        uint type, valueType;
                        Check(libpff_record_entry_get_entry_type(entry, out type, ref error), ref error, "get_entry_type");
                        Check(libpff_record_entry_get_value_type(entry, out valueType, ref error), ref error, "get_value_type");
                        object value = ReadValue(entry, valueType);
                        if (value != null)
                        {
                            bag[NamedKey(entry) ?? Key(type)] = value;
                        }
                    }
                    finally
                    {
                        libpff_record_entry_free(ref entry, ref error);
                        Check(0, ref error, "record_entry_free");
                    }
                }
            }
            finally
            {
                libpff_record_set_free(ref set, ref error);
                Check(0, ref error, "record_set_free");
            }
            return bag;
        }

        public static int RecordSetCount(IntPtr item)
        {
            int count;
            IntPtr error = IntPtr.Zero;
            Check(libpff_item_get_number_of_record_sets(item, out count, ref error), ref error, "get_number_of_record_sets");
            return count;
        }

        public static string Key(uint tag)
        {
            return "0x" + tag.ToString("X4");
        }

        public static string Key(Guid propertySet, uint number)
        {
            return propertySet.ToString("B").ToUpperInvariant() + ":0x" + number.ToString("X4");
        }

        static string NamedKey(IntPtr entry)
        {
            IntPtr error = IntPtr.Zero, mapEntry = IntPtr.Zero;
            if (Check(libpff_record_entry_get_name_to_id_map_entry(entry, ref mapEntry, ref error), ref error, "get_name_to_id_map_entry") != 1)
            {
                return null;
            }
            byte kind;
            uint number;
            byte[] guid = new byte[16];
            Check(libpff_name_to_id_map_entry_get_type(mapEntry, out kind, ref error), ref error, "map_entry_get_type");
            if (kind != (byte)'n')
            {
                return null;
            }
            Check(libpff_name_to_id_map_entry_get_number(mapEntry, out number, ref error), ref error, "map_entry_get_number");
            Check(libpff_name_to_id_map_entry_get_guid(mapEntry, guid, (UIntPtr)16, ref error), ref error, "map_entry_get_guid");
            return Key(new Guid(guid), number);
        }

        static object ReadValue(IntPtr entry, uint valueType)
        {
            IntPtr error = IntPtr.Zero;
            UIntPtr size;
            if (valueType == 0x001E)
            {
                if (Check(libpff_record_entry_get_data_as_utf8_string_size(entry, out size, ref error), ref error, "utf8_string_size") != 1)
                {
                    return string.Empty;
                }
                byte[] text = new byte[(int)size];
                Check(libpff_record_entry_get_data_as_utf8_string(entry, text, size, ref error), ref error, "utf8_string");
                return Encoding.UTF8.GetString(text).TrimEnd('\0');
            }
            if (Check(libpff_record_entry_get_data_size(entry, out size, ref error), ref error, "get_data_size") != 1 || (int)size == 0)
            {
                return null;
            }
            byte[] data = new byte[(int)size];
            Check(libpff_record_entry_get_data(entry, data, size, ref error), ref error, "get_data");
            switch (valueType)
            {
                case 0x0003: return BitConverter.ToInt32(data, 0);
                case 0x0005: return BitConverter.ToDouble(data, 0);
                case 0x000B: return data[0] != 0;
                case 0x0040: return DateTime.FromFileTimeUtc(BitConverter.ToInt64(data, 0));
                case 0x001F: return Encoding.Unicode.GetString(data).TrimEnd('\0');
                case 0x101F: return MultiString(data);
                default: return data;
            }
        }

        // PT_MV_UNICODE data: a count, then that many offsets, then the UTF-16LE strings.
        static string[] MultiString(byte[] data)
        {
            int count = BitConverter.ToInt32(data, 0);
            string[] values = new string[count];
            for (int i = 0; i < count; i++)
            {
                int start = BitConverter.ToInt32(data, 4 + 4 * i);
                int end = i + 1 < count ? BitConverter.ToInt32(data, 8 + 4 * i) : data.Length;
                values[i] = Encoding.Unicode.GetString(data, start, end - start).TrimEnd('\0');
            }
            return values;
        }
    }
}
