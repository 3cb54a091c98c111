/*
 * Takes an array of Class_FileJpgInfo and, in the constructor, builds nine copies of it, each
 * sorted by a different key with one comparer whose sort type is changed before each Array.Sort.
 * GetFileJpgInfo answers a sort type plus a position by reading the matching copy. For reverse or
 * opposite-direction types it reads the copy from its end, so those orders need no sort of their
 * own. The static ListSortTypeArray and ListSortTypeArray_dic hold the sort types offered in a
 * menu and their display titles. The dictionary stays empty until SetListString is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


//
//ファイル管理クラス
//
namespace RensaVio
{
    /// <summary>
    /// All sorting happens once, in the constructor. Reordering or replacing the caller's input
    /// array afterwards does not change the order this instance returns.
    /// </summary>
    public class Class_FileManager
    {
        //ここに入るのは
        //元の配列からソートの種類を変えた配列を参照する配列
        private Class_FileJpgInfo[] FileJpgInfoSortedByFileNameArray;
        /// <summary>
        /// Each of these arrays holds the same element objects as the input array, only in a
        /// different order. Descending and opposite-direction orders have no array here.
        /// </summary>
        private Class_FileJpgInfo[] FileJpgInfoSortedByLastWriteTimeArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByTakeTimeArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByFromWestArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByFromSouthArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByFolderNameArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByFileTypeArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByTakePositonArray;
        private Class_FileJpgInfo[] FileJpgInfoSortedByFileSizeArray;

        //クラス外から配列長さを参照するためのメンバ変数
        public int ArrayLength;

        /// <summary>
        /// Sorts that run the other way (the Reverse members, FromEast, FromNorth) have no array of
        /// their own. GetFileJpgInfo serves each one by reading its partner's array backwards, for
        /// example FromEast from the FromWest array.
        /// </summary>
        public enum EnumSortType
        {
            TakeTime,
            TakeTimeReverse,
            FromEast,
            FromWest,
            FromSouth,
            FromNorth,
            FileName,
            FileNameReverse,
            LastWriteTime,
            LastWriteTimeReverse,
            FolderName,
            FolderNameReverse,
            FileType,
            FileTypeReverse,
            TakePositon,
            TakePositonReverse,
            FileSize,
            FileSizeReverse
        }
        //メニューで選択できるソートタイプのリストを
        //生成しながら参照して使うようにする
        //このメンバ変数はコンストラクタでは生成できないので
        //別メソッドを呼び出す

        public static EnumSortType[] ListSortTypeArray
            = new EnumSortType[]
            {
                EnumSortType.TakeTime,
                EnumSortType.TakeTimeReverse,
                EnumSortType.FromNorth,
                EnumSortType.FromSouth,
                EnumSortType.FromWest,
                EnumSortType.FromEast,
                EnumSortType.FileName,
                EnumSortType.FileNameReverse,
                EnumSortType.LastWriteTime,
                EnumSortType.LastWriteTimeReverse
            };

        /// <summary>
        /// Holds no entries until SetListString runs. After that its keys are exactly the ten types
        /// in ListSortTypeArray, so the other enum values have no title.
        /// </summary>
        public static Dictionary<EnumSortType, string> ListSortTypeArray_dic
            = new Dictionary<EnumSortType, string>();

        /// <summary>
        /// 引数で指定された配列に入っているクラスを
        /// EnumSortTypee順で並べ変えた数だけ配列を生成して配列を参照させる
        /// </summary>
        /// <param name="inFileJpgInfoArray"></param>
        public Class_FileManager(Class_FileJpgInfo[] inFileJpgInfoArray)
        {
            // An empty input gives ArrayLength 0 and nine empty arrays. A null input throws here,
            // before any array is built.
            ArrayLength = inFileJpgInfoArray.Length;
            // One comparer is reused for all nine sorts. Each sort uses whatever
            // FileManegerSortType was set just before its Array.Sort call, so each assignment has
            // to stay directly above its own sort.
            Class_FileManegerComparer tFileManegerComparer = new Class_FileManegerComparer();

            //FileName
            FileJpgInfoSortedByFileNameArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            // Copying first gives each sorted field a separate array. Sorting it therefore moves
            // neither the caller's array nor the other eight.
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFileNameArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FileName;
            // Array.Sort is not stable, so items whose keys compare equal may end up in any
            // relative order. Reading such a run backwards for a reverse type is not guaranteed to
            // give a particular order either.
            Array.Sort(FileJpgInfoSortedByFileNameArray, tFileManegerComparer);

            //LastWriteTime
            FileJpgInfoSortedByLastWriteTimeArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByLastWriteTimeArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.LastWriteTime;
            Array.Sort(FileJpgInfoSortedByLastWriteTimeArray, tFileManegerComparer);

            //TakeTime
            FileJpgInfoSortedByTakeTimeArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByTakeTimeArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.TakeTime;
            Array.Sort(FileJpgInfoSortedByTakeTimeArray, tFileManegerComparer);


            //FromWest
            FileJpgInfoSortedByFromWestArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            // FromWest is the only array for the east–west axis. FromEast in GetFileJpgInfo is
            // this same array read from the end.
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFromWestArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FromWest;
            Array.Sort(FileJpgInfoSortedByFromWestArray, tFileManegerComparer);

            //FromSouth
            FileJpgInfoSortedByFromSouthArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            // Likewise, FromNorth is served by reading this FromSouth array from the end.
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFromSouthArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FromSouth;
            Array.Sort(FileJpgInfoSortedByFromSouthArray, tFileManegerComparer);

            //FolderName
            FileJpgInfoSortedByFolderNameArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFolderNameArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FolderName;
            Array.Sort(FileJpgInfoSortedByFolderNameArray, tFileManegerComparer);

            //FileType
            FileJpgInfoSortedByFileTypeArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFileTypeArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FileType;
            Array.Sort(FileJpgInfoSortedByFileTypeArray, tFileManegerComparer);

            //TakePositon
            FileJpgInfoSortedByTakePositonArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            // TakePositon and the other keys built from here on are sorted but are not in
            // ListSortTypeArray. They are reachable only when a caller passes the enum value
            // directly.
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByTakePositonArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.TakePositon;
            Array.Sort(FileJpgInfoSortedByTakePositonArray, tFileManegerComparer);

            //FileSize
            FileJpgInfoSortedByFileSizeArray = new Class_FileJpgInfo[inFileJpgInfoArray.Length];
            inFileJpgInfoArray.CopyTo(FileJpgInfoSortedByFileSizeArray, 0);
            tFileManegerComparer.FileManegerSortType = EnumSortType.FileSize;
            Array.Sort(FileJpgInfoSortedByFileSizeArray, tFileManegerComparer);

        }





        /// <summary>
        /// 指定のソートタイプで順番に並んだFileJpgInfo配列から
        /// 指定のインデックスにあるFileJpgInfoクラスを取得
        /// </summary>
        /// <param name="inSortType"></param>
        /// <returns></returns>
        public Class_FileJpgInfo GetFileJpgInfo(EnumSortType inSortType, int targetIndex)
        {
            // Checks the sort type against each case in turn. targetIndex is not range-checked, so
            // a value below 0 or at least ArrayLength throws IndexOutOfRangeException from the
            // array access.
            if (inSortType == EnumSortType.FileName)
            {
                return FileJpgInfoSortedByFileNameArray[targetIndex];

            }
            else if (inSortType == EnumSortType.FileNameReverse)
            {
                // Reverse lookups mirror the index. With Length 5, targetIndex 0 reads element 4
                // and targetIndex 4 reads element 0, so position 0 is always the last item of the
                // ascending order.
                return FileJpgInfoSortedByFileNameArray[FileJpgInfoSortedByFileNameArray.Length - targetIndex - 1];


            }
            else if (inSortType == EnumSortType.LastWriteTime)
            {
                return FileJpgInfoSortedByLastWriteTimeArray[targetIndex];
            }
            else if (inSortType == EnumSortType.LastWriteTimeReverse)
            {
                // Same mirroring as above, applied to the last-write-time array.
                return FileJpgInfoSortedByLastWriteTimeArray[FileJpgInfoSortedByLastWriteTimeArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.TakeTime)
            {
                return FileJpgInfoSortedByTakeTimeArray[targetIndex];
            }
            else if (inSortType == EnumSortType.TakeTimeReverse)
            {
                // Descending take time is the take-time array read from its last element.
                return FileJpgInfoSortedByTakeTimeArray[FileJpgInfoSortedByTakeTimeArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.FromWest)
            {
                return FileJpgInfoSortedByFromWestArray[targetIndex];
            }
            else if (inSortType == EnumSortType.FromEast)
            {
                // East-first order is simply west-first order reversed, index Length − targetIndex
                // − 1.
                return FileJpgInfoSortedByFromWestArray[FileJpgInfoSortedByFromWestArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.FromSouth)
            {
                return FileJpgInfoSortedByFromSouthArray[targetIndex];
            }
            else if (inSortType == EnumSortType.FromNorth)
            {
                // North-first order is the south-first array reversed in the same way.
                return FileJpgInfoSortedByFromSouthArray[FileJpgInfoSortedByFromSouthArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.FolderName)
            {
                return FileJpgInfoSortedByFolderNameArray[targetIndex];
            }
            else if (inSortType == EnumSortType.FolderNameReverse)
            {
                return FileJpgInfoSortedByFolderNameArray[FileJpgInfoSortedByFolderNameArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.FileType)
            {
                // FileType and the entries below follow the same pattern: direct index for
                // ascending, mirrored index for Reverse.
                return FileJpgInfoSortedByFileTypeArray[targetIndex];
            }
            else if (inSortType == EnumSortType.FileTypeReverse)
            {
                return FileJpgInfoSortedByFileTypeArray[FileJpgInfoSortedByFileTypeArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.TakePositon)
            {
                return FileJpgInfoSortedByTakePositonArray[targetIndex];
            }
            else if (inSortType == EnumSortType.TakePositonReverse)
            {
                return FileJpgInfoSortedByTakePositonArray[FileJpgInfoSortedByTakePositonArray.Length - targetIndex - 1];
            }
            else if (inSortType == EnumSortType.FileSize)
            {
                return FileJpgInfoSortedByFileSizeArray[targetIndex];
            }
            else if (inSortType == EnumSortType.FileSizeReverse)
            {
                return FileJpgInfoSortedByFileSizeArray[FileJpgInfoSortedByFileSizeArray.Length - targetIndex - 1];
            }



            else
            {
                // Reached only by a value matching none of the cases above, such as an integer
                // cast to EnumSortType. The call logs the problem, shows a dialog and returns
                // null, so callers have to handle a null result.
                Form1.LogOut.LogStringOut("Class_FileManeger", "GetFileJpgInfoで不明なソートタイプが指定された");
                MessageBox.Show("GetFileJpgInfoで不明なソートタイプです");
                return null;
            }

        }

        /// <summary>
        /// 使用するソートタイプ選択リストを表示する時のタイトル文字列を
        /// メンバ変数ListSortTypeArray_dicにセットする
        /// </summary>
        public static void SetListString()
        {
            //SortTypeを文字列化したものをディクショナリにセット

            ListSortTypeArray_dic[EnumSortType.TakeTime] = "撮影日時 昇順";
            // Entries are set with the indexer rather than Add. Calling SetListString more than
            // once overwrites the same ten titles instead of throwing on a duplicate key.
            ListSortTypeArray_dic[EnumSortType.TakeTimeReverse] = "撮影日時 降順";
            ListSortTypeArray_dic[EnumSortType.FromNorth] = "北から順";
            ListSortTypeArray_dic[EnumSortType.FromSouth] = "南から順";
            ListSortTypeArray_dic[EnumSortType.FromWest] = "西から順";
            ListSortTypeArray_dic[EnumSortType.FromEast] = "東から順";
            // The keys set here match, one for one, the ten entries of ListSortTypeArray. A menu
            // built from that array finds a title for each entry.
            ListSortTypeArray_dic[EnumSortType.FileName] = "名前 昇順";
            ListSortTypeArray_dic[EnumSortType.FileNameReverse] = "名前 降順";
            ListSortTypeArray_dic[EnumSortType.LastWriteTime] = "ファイル更新日時 昇順";
            ListSortTypeArray_dic[EnumSortType.LastWriteTimeReverse] = "ファイル更新日時 降順";

        }
    }

}
