// Part of the Aspose.Email replacement: a PST file opened through libpff, its folders and the
// messages in them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        IntPtr _file;
        List<IntPtr> _items = new List<IntPtr>();
        FolderInfo _rootFolder;

        PersonalStorage(IntPtr file)
        {
            _file = file;
        }

        public static PersonalStorage FromFile(string path)
        {
            IntPtr file = IntPtr.Zero, error = IntPtr.Zero;
            Libpff.Check(Libpff.libpff_file_initialize(ref file, ref error), ref error, "file_initialize");
            try
            {
                Libpff.Check(Libpff.libpff_file_open(file, path, 1, ref error), ref error, "file_open " + path);
            }
            catch
            {
                Libpff.libpff_file_free(ref file, ref error);
                Libpff.Check(0, ref error, "file_free");
                throw;
            }
            return new PersonalStorage(file);
        }

        /// <summary>
        /// The top of personal folders: the folder that the message store's IPM subtree entry id
        /// (0x35E0) names; its last four bytes are the folder's identifier. Where the store names
        /// none, the file's root folder.
        /// </summary>
        public FolderInfo RootFolder
        {
            get
            {
                if (_rootFolder == null)
                {
                    IntPtr store = IntPtr.Zero, error = IntPtr.Zero;
                    Libpff.Check(Libpff.libpff_file_get_message_store(_file, ref store, ref error), ref error, "get_message_store");
                    Keep(store);
                    object entryId;
                    IntPtr folder = IntPtr.Zero;
                    if (Libpff.ReadRecordSet(store, 0).TryGetValue(Libpff.Key(0x35E0), out entryId))
                    {
                        Libpff.Check(Libpff.libpff_file_get_item_by_identifier(_file, BitConverter.ToUInt32((byte[])entryId, ((byte[])entryId).Length - 4), ref folder, ref error), ref error, "get_item_by_identifier");
                    }
                    else
                    {
                        // A file whose store names no IPM subtree (some .ost files): the whole tree.
                        Libpff.Check(Libpff.libpff_file_get_root_folder(_file, ref folder, ref error), ref error, "get_root_folder");
                    }
                    _rootFolder = new FolderInfo(this, Keep(folder), null);
                }
                return _rootFolder;
            }
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return new MapiMessage(this, messageInfo.Item);
        }

        internal IntPtr Keep(IntPtr item)
        {
            _items.Add(item);
            return item;
        }

        public void Dispose()
        {
            IntPtr error = IntPtr.Zero;
            foreach (IntPtr item in _items)
            {
                Libpff.Free(item);
            }
            _items.Clear();
            if (_file != IntPtr.Zero)
            {
                Libpff.libpff_file_close(_file, ref error);
                Libpff.Check(0, ref error, "file_close");
                Libpff.libpff_file_free(ref _file, ref error);
                Libpff.Check(0, ref error, "file_free");
                _file = IntPtr.Zero;
            }
        }
    }

    public class FolderInfo
    {
        PersonalStorage _storage;
        IntPtr _item;
        string _parentPath;
        Dictionary<string, object> _properties;

        internal FolderInfo(PersonalStorage storage, IntPtr item, string parentPath)
        {
            _storage = storage;
            _item = item;
            _parentPath = parentPath;
            _properties = Libpff.ReadRecordSet(item, 0);
        }

        public string DisplayName
        {
            get { return Text(0x3001); }
        }

        public string ContainerClass
        {
            get { return Text(0x3613); }
        }

        public int ContentCount
        {
            get
            {
                int count;
                IntPtr error = IntPtr.Zero;
                Libpff.Check(Libpff.libpff_folder_get_number_of_sub_messages(_item, out count, ref error), ref error, "get_number_of_sub_messages");
                return count;
            }
        }

        /// <summary>
        /// The root's display name and each folder's name below it, joined with "\".
        /// </summary>
        public string RetrieveFullPath()
        {
            return _parentPath == null ? DisplayName : _parentPath + @"\" + DisplayName;
        }

        public FolderInfoCollection GetSubFolders()
        {
            int count;
            IntPtr error = IntPtr.Zero;
            List<FolderInfo> folders = new List<FolderInfo>();
            Libpff.Check(Libpff.libpff_folder_get_number_of_sub_folders(_item, out count, ref error), ref error, "get_number_of_sub_folders");
            for (int i = 0; i < count; i++)
            {
                IntPtr folder = IntPtr.Zero;
                Libpff.Check(Libpff.libpff_folder_get_sub_folder(_item, i, ref folder, ref error), ref error, "get_sub_folder");
                folders.Add(new FolderInfo(_storage, _storage.Keep(folder), RetrieveFullPath()));
            }
            return new FolderInfoCollection(folders);
        }

        public FolderInfo GetSubFolder(string name)
        {
            foreach (FolderInfo folder in GetSubFolders())
            {
                if (folder.DisplayName == name)
                {
                    return folder;
                }
            }
            return null;
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            IntPtr error = IntPtr.Zero;
            List<MessageInfo> messages = new List<MessageInfo>();
            int end = Math.Min(ContentCount, startIndex + count);
            for (int i = startIndex; i < end; i++)
            {
                IntPtr message = IntPtr.Zero;
                Libpff.Check(Libpff.libpff_folder_get_sub_message(_item, i, ref message, ref error), ref error, "get_sub_message");
                messages.Add(new MessageInfo(_storage.Keep(message)));
            }
            return new MessageInfoCollection(messages);
        }

        string Text(uint tag)
        {
            object value;
            return _properties.TryGetValue(Libpff.Key(tag), out value) ? value as string ?? string.Empty : string.Empty;
        }
    }

    public class FolderInfoCollection : ReadOnlyCollection<FolderInfo>
    {
        internal FolderInfoCollection(IList<FolderInfo> folders) : base(folders)
        {
        }
    }

    /// <summary>
    /// Aspose.Email's MessageInfo carries message details such as the subject and entry id. This
    /// one holds only the libpff item, which stays valid until the storage is disposed.
    /// </summary>
    public class MessageInfo
    {
        internal MessageInfo(IntPtr item)
        {
            Item = item;
        }

        internal IntPtr Item { get; private set; }
    }

    public class MessageInfoCollection : ReadOnlyCollection<MessageInfo>
    {
        internal MessageInfoCollection(IList<MessageInfo> messages) : base(messages)
        {
        }
    }
}
