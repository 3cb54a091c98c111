/*
 * A node in the folder tree that records its real path, a category and map settings, with slots
 * for search conditions, internet data and a file manager. It also keeps a per-folder group
 * sub-level in the shared list Form1.InitData.Dt.ListFolderGroupData. Reading a level falls back
 * to the global default. Setting a level on a directory node replaces that folder's entry, and a
 * static pass prunes entries for folders that no longer exist.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace RensaVio
{
	/// <summary>
	/// TreeNodeWithInfo の概要の説明です。
	/// </summary>
	public class class_TreeNodeWithInfo : TreeNode
	{
		public enum enum_CategoryType : int {File=0,Dir,Search,InetHp};

		public MapAttribute MapAttributeData;
		public List<string> FilesArray;			//表示ファイル構成List

		public Class_GetInterNetData.InterNetData InterNetData;

		public Form_Search.SearchCondition SearchConditionEx;

		public int GroupSubLevel;
			
		public struct MapAttribute
			{
				public string TypeId;
				public int Zoom;
				public class_JpgInfo.IdoKeido CenterIdo;
				public class_JpgInfo.IdoKeido CenterKeido;
	
				/// <summary>
				/// Both CenterIdo and CenterKeido receive the same passed value; zoom and type come
				/// from the saved settings.
				/// </summary>
				public MapAttribute(class_JpgInfo.IdoKeido inCenterIdoKeido)
					{
						TypeId = Form1.InitData.Dt.MapPrintTypeId;
						Zoom = Form1.InitData.Dt.MapPrintZoom;
						CenterIdo = inCenterIdoKeido;
						CenterKeido = inCenterIdoKeido;
					}
			}

		public struct FolderGroupData
			{
				public string FolderPath;
				public int GroupSubLevel;
	
				public FolderGroupData(string inFolderPath,int inGroupSubLevel)
					{
						FolderPath = inFolderPath;
						GroupSubLevel = inGroupSubLevel;
					}
			}

		private bool isSubNodeAdded;
		private bool isRootNode;

		public class_TreeNodeWithInfo(string inRealFullPath)
			{
				isRootNode = false;
				isSubNodeAdded = false;
				isCategoryType = enum_CategoryType.File;
				RealFullPath=inRealFullPath;
				MapAttributeData = new MapAttribute(Form1.InitData.Dt.initIdoKeido);
			}

		public bool SubNodeAdded
			{
				set{isSubNodeAdded = value;}
				get{return isSubNodeAdded;}
			}
		public bool RootNode
			{
				set{isRootNode = value;}
				get{return isRootNode;}
			}
		private enum_CategoryType isCategoryType;
		public enum_CategoryType CategoryType
			{
				set{isCategoryType = value;}
				get{return isCategoryType;}
			}
		public class_TreeNodeWithInfo rootNode
			{
			get{
					class_TreeNodeWithInfo wTmpNode = this;
					// Walks up Parent once per level, so a node at Level 2 steps twice and returns
					// the level-0 node; every ancestor must be this type or the cast throws.
					for(int i = Level;i>0;i--)
						{
							wTmpNode = (class_TreeNodeWithInfo)wTmpNode.Parent;
						}
					return wTmpNode;
				}
			}
		public string RealFullPath;

		public Class_FileManager FileManager;

		public void SetGroupSubLevel(int inGroupSubLevel)
			{
				GroupSubLevel = inGroupSubLevel;
				if(CategoryType == enum_CategoryType.Dir)
					{
						// Removing any entry with the same path before adding keeps at most one
						// entry per folder; nodes that are not directories store the level only on
						// themselves.
						Form1.InitData.Dt.ListFolderGroupData.RemoveAll(
							delegate(FolderGroupData inFolderGroupData){return (inFolderGroupData.FolderPath == this.RealFullPath);}
							);

						Form1.InitData.Dt.ListFolderGroupData.Add(new FolderGroupData(RealFullPath,GroupSubLevel));
					}
			}

		public void InitGroupSubLevel()
			{
				SetGroupSubLevel(GetFolderGroupSubLevel(RealFullPath));
			}

		public int GetFolderGroupSubLevel(string inFolderPath)
			{
				int outLevel;

				outLevel = Form1.InitData.Dt.GroupSubLevel;

				FolderGroupData GroupData = Form1.InitData.Dt.ListFolderGroupData.Find(delegate(FolderGroupData inFolderGroupData){return (inFolderGroupData.FolderPath == inFolderPath);});
	            
				// Find returns a default struct with a null FolderPath when nothing matches, so a
				// null path means the global default stays.
				if(GroupData.FolderPath != null)
					{outLevel = GroupData.GroupSubLevel;}
				return outLevel;
			}
		public static void ListFolderGroupSubLevel(bool Remove_in_NoDrive)
			{
				Form1.InitData.Dt.ListFolderGroupData.RemoveAll(
					delegate(FolderGroupData checkFolderGroupSubLevel)
						{
							bool bReturn = false;
							// An entry is dropped only if its folder is missing; when its drive
							// root is also absent, the entry is kept unless Remove_in_NoDrive is
							// true, so paths on an unplugged drive survive a false call.
							if(Directory.Exists(Path.GetPathRoot(checkFolderGroupSubLevel.FolderPath)) || Remove_in_NoDrive)
								{
									if(!Directory.Exists(checkFolderGroupSubLevel.FolderPath))
										{
											bReturn = true;
										}
								}
							return bReturn;
						}
				);
			}
	}
}
