/*
 * Builds an export file from a template: it copies or shrinks the listed photos into a folder
 * beside the output when the template asks for that, reads the template XML, takes static-map
 * settings from its StaticMapImage element, and expands the RensaVioContent body. All of the work
 * runs inside the constructor. ImageCopy runs first and fills three dictionaries keyed by each
 * photo's source path or URI, and the tag-filling methods read them later, so that order must
 * hold. The body becomes an XML document in which only RensaVio* tags are elements. Empty tags are
 * filled with text and each RensaVioLoop body is repeated once per listed photo. The document's
 * text, with its placeholders turned back into characters, is written to the output file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;          
using System.IO;           
using System.Drawing;      
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using System.Timers;       
using System.Text.RegularExpressions;

namespace RensaVio
{
    /// <summary>
    /// One instance performs one export. Its only public members are the constructor and the nested
    /// map-settings struct, so a caller gets its result as the written file and the dialogs, not as
    /// a return value.
    /// </summary>
    public class Class_ExportProcess
    {
        #region タグ名の定数
        /// <summary>
        /// Element names read from the StaticMapImage section of the template document. Only the
        /// first element of each name is used, wherever it sits below that section.
        /// </summary>
        private const string Tag_StaticMapImage = "StaticMapImage";
        private const string Tag_StaticMapImage_Zoom = "Zoom";
        private const string Tag_StaticMapImage_SizeWidth = "SizeWidth";
        private const string Tag_StaticMapImage_SizeHeight = "SizeHeight";
        private const string Tag_StaticMapImage_MapType = "MapType";
        private const string Tag_StaticMapImage_MarkerSize = "MarkerSize";
        private const string Tag_StaticMapImage_MarkerColor = "MarkerColor";
        /// <summary>
        /// Names and attribute values of the RensaVio* tags inside the content body. Kind and Name
        /// values are compared with exact, case-sensitive string matches in the switch statements
        /// below.
        /// </summary>
        private const string Tag_RensaVioContent = "RensaVioContent";
        private const string Tag_RensaVioExporter = "RensaVioExporter";
        private const string Attribute_Kind_Of_RensaVioExporter = "Kind";
        private const string Value_Link_in_Kind_Of_RensaVioExporter = "Link";
        private const string Value_Text_in_Kind_Of_RensaVioExporter = "Text";
        private const string Tag_RensaVioTitle = "RensaVioTitle";
        private const string Attribute_Kind_Of_RensaVioTitle = "Kind";
        private const string Value_Main_in_Kind_Of_RensaVioTitle = "Main";
        private const string Tag_RensaVioModifiableData = "RensaVioModifiableData";
        private const string Attribute_Name_Of_RensaVioModifiableData = "Name";
        private const string Tag_RensaVioCDATA = "RensaVioCDATA";
        private const string Attribute_Kind_Of_RensaVioCDATA = "Kind";
        private const string Value_Start_in_Kind_Of_RensaVioCDATA = "Start";
        private const string Value_End_in_Kind_Of_RensaVioCDATA = "End";

        /// <summary>
        /// A RensaVioLoop element whose Kind is Photo has its body repeated once for every listed
        /// photo. Any other Kind is only logged, and the body is left as it is.
        /// </summary>
        private const string Tag_RensaVioLoop = "RensaVioLoop";
        private const string Attribute_Kind_Of_RensaVioLoop = "Kind";
        private const string Value_Photo_in_Kind_Of_RensaVioLoop = "Photo";
        
        /// <summary>
        /// Kind values for RensaVioPhoto. Each one selects a case in
        /// SetRensaVioPhoto_XmlNodeInnerText. An unknown value is logged and added to the warning
        /// text, and the tag stays empty.
        /// </summary>
        private const string Tag_RensaVioPhoto = "RensaVioPhoto";
        private const string Attribute_Kind_Of_RensaVioPhoto = "Kind";
        private const string Value_Count_in_Kind_Of_RensaVioPhoto = "Count";
        private const string Value_Number_in_Kind_Of_RensaVioPhoto = "Number";
        private const string Value_TakeDateTime_in_Kind_Of_RensaVioPhoto = "TakeDateTime";
        private const string Value_TakeDateTimeJpn_in_Kind_Of_RensaVioPhoto = "TakeDateTimeJpn";
        private const string Value_TakeDate_in_Kind_Of_RensaVioPhoto = "TakeDate";
        private const string Value_TakeDateJpn_in_Kind_Of_RensaVioPhoto = "TakeDateJpn";
        private const string Value_TakeDateJpnCal_in_Kind_Of_RensaVioPhoto = "TakeDateJpnCal";
        private const string Value_TakeTime_in_Kind_Of_RensaVioPhoto = "TakeTime";
        private const string Value_TakeTimeJpn_in_Kind_Of_RensaVioPhoto = "TakeTimeJpn";
        private const string Value_Address_in_Kind_Of_RensaVioPhoto = "Address";
        private const string Value_Map_in_Kind_Of_RensaVioPhoto = "Map";
        private const string Value_Lat_in_Kind_Of_RensaVioPhoto = "Lat";
        private const string Value_Lng_in_Kind_Of_RensaVioPhoto = "Lng";
        private const string Value_LatEng_in_Kind_Of_RensaVioPhoto = "LatEng";
        private const string Value_LngEng_in_Kind_Of_RensaVioPhoto = "LngEng";
        private const string Value_Path_in_Kind_Of_RensaVioPhoto = "Path";
        private const string Value_Url_in_Kind_Of_RensaVioPhoto = "Url";
        private const string Value_Name_in_Kind_Of_RensaVioPhoto = "Name";
        private const string Value_TakeDirection_in_Kind_Of_RensaVioPhoto = "TakeDirection";
        private const string Value_TakeDirectionIcon_in_Kind_Of_RensaVioPhoto = "TakeDirectionIcon";
        private const string Value_TakeDirectionJpn_in_Kind_Of_RensaVioPhoto = "TakeDirectionJpn";
        private const string Value_TakeDirectionDegree_in_Kind_Of_RensaVioPhoto = "TakeDirectionDegree";
        private const string Value_CameraMaker_in_Kind_Of_RensaVioPhoto = "CameraMaker";
        private const string Value_CameraModel_in_Kind_Of_RensaVioPhoto = "CameraModel";
        private const string Value_ExposureTime_in_Kind_Of_RensaVioPhoto = "ExposureTime";
        private const string Value_FNumber_in_Kind_Of_RensaVioPhoto = "FNumber";
        private const string Value_FocalLength_in_Kind_Of_RensaVioPhoto = "FocalLength";
        private const string Value_ExposureProgram_in_Kind_Of_RensaVioPhoto = "ExposureProgram";
        private const string Value_MeteringMode_in_Kind_Of_RensaVioPhoto = "MeteringMode";
        private const string Value_ExposureBias_in_Kind_Of_RensaVioPhoto = "ExposureBias";
        private const string Value_FlashEmission_in_Kind_Of_RensaVioPhoto = "FlashEmission";
        private const string Value_ImageType_in_Kind_Of_RensaVioPhoto = "ImageType";
        private const string Value_Width_in_Kind_Of_RensaVioPhoto = "Width";
        private const string Value_Height_in_Kind_Of_RensaVioPhoto = "Height";
        private const string Value_DirectoryName_in_Kind_Of_RensaVioPhoto = "DirectoryName";
        private const string Value_FileSize_in_Kind_Of_RensaVioPhoto = "FileSize";
        private const string Value_FileCreateDateTime_in_Kind_Of_RensaVioPhoto = "FileCreateDateTime";
        private const string Value_FileCreateDateTimeJpn_in_Kind_Of_RensaVioPhoto = "FileCreateDateTimeJpn";
        private const string Value_FileWriteDateTime_in_Kind_Of_RensaVioPhoto = "FileWriteDateTime";
        private const string Value_FileWriteDateTimeJpn_in_Kind_Of_RensaVioPhoto = "FileWriteDateTimeJpn";

        /// <summary>
        /// Path of the export file. ImageCopy and GetStaticMapUrl use its directory as the place
        /// where the image folder is created.
        /// </summary>
        private string OutFileName;
        /// <summary>
        /// Encoding handed to the StreamWriter, so it decides the byte form of the written file.
        /// </summary>
        private Encoding OutFileEncoding;
        /// <summary>
        /// Source of the photo list. ArrayLength and GetFileJpgInfo are walked in the same order by
        /// ImageCopy and by Process_Photo_Loop.
        /// </summary>
        private Class_FileManager FileManager;
        /// <summary>
        /// Template settings: title, user-editable values, sort order, copy mode and the size
        /// limits used for reduced copies.
        /// </summary>
        private Form_SetExportAndPrintTemplate.ExportTemplate ExportTemplate_Data;
        /// <summary>
        /// Map settings shared across the whole export. The constructor fills the template-wide
        /// values once, and each Map tag overwrites the center, the marker position and the
        /// direction before it builds its URL.
        /// </summary>
        private struct_StaticMapData Set_StaticMapData;
        /// <summary>
        /// Plain-text credit with the version number and the support address from the settings.
        /// Field initializers run before the constructor body, so Form1.InitData must already be
        /// set when an instance is created.
        /// </summary>
        private string Set_RensaVioExporter_Text = "Exported by RensaVio" + "  " + "V " + Class_InitData.nowVersion  + " ( " + Form1.InitData.Dt.SupportUrl + " )";
        /// <summary>
        /// Credit as an HTML link. It reaches the output as markup because the final text is taken
        /// from InnerText and is never escaped again.
        /// </summary>
        private string Set_RensaVioExporter_Link = "<a href=\"" + Form1.InitData.Dt.SupportUrl + "\" target=\"_blank\">Exported by RensaVio" + "  " + "V " + Class_InitData.nowVersion + "</a>";
        /// <summary>
        /// Placeholders that stand in for '&lt;', '&gt;' and '&amp;' while the body is held as XML.
        /// Template text that already contains one of these strings is also turned into the
        /// matching character when the output is written.
        /// </summary>
        private string LTreaplce = "xxxLTreaplcexxx";
        private string GTreaplce = "xxxGTreaplcexxx";
        private string ANDreaplce = "xxxANDreaplcexxx";
        private string CDATAENDreaplce = "xxxCDATAENDreaplcexxx";
        private string CDATASARTreaplce = "xxxCDATASARTreaplcexxx";
        /// <summary>
        /// Stands in for every line break. Tag text and CDATA are treated the same, and each
        /// placeholder is written back as "\n" at the end, so "\r\n", "\r" and "\n" in the template
        /// all end up as "\n".
        /// </summary>
        private string CRLFreaplce = "xxxCRLFreaplceexxx"; 
        /// <summary>
        /// Maps a photo's source key (disk path or absolute URI) to the path written for Path and
        /// Url tags. This is the original path when no copy is made, or copy-folder\file name when
        /// the photo is copied.
        /// </summary>
        private Dictionary<string, string> PathNameDictionary = new Dictionary<string,string>();
        /// <summary>
        /// Maps the same source key to the file name written for Name tags. GetStaticMapUrl also
        /// uses it to name the downloaded map image.
        /// </summary>
        private Dictionary<string, string> FileNameDictionary = new Dictionary<string,string>();
        /// <summary>
        /// Collects non-fatal template problems, one per line. They are shown in a single warning
        /// dialog just before the output is written.
        /// </summary>
        private string AnalizedWarningMsg = "";
        /// <summary>
        /// Maps the source key to the directory written for DirectoryName tags: the copy folder for
        /// copied disk files, otherwise the original directory or parent URI.
        /// </summary>
        private Dictionary<string, string> DirectoryNameDictionary = new Dictionary<string, string>();
        #endregion


        /// <summary>
        /// Does the whole export at construction: images are copied first, then the template is
        /// read, StaticMapImage settings are parsed, the RensaVioContent is filled, and the output
        /// file is written. Errors are reported to the user and the log; nothing is thrown to the
        /// caller.
        /// </summary>
        public Class_ExportProcess(string inTemplateName, string inOutFileName, Encoding inOutFileEncoding, Form_SetExportAndPrintTemplate.ExportTemplate inExportTemplate_Data , Class_FileManager inFileManager)
        {
            OutFileName = inOutFileName;
            OutFileEncoding = inOutFileEncoding;
            ExportTemplate_Data = inExportTemplate_Data;
            FileManager = inFileManager;

            // ImageCopy must run before any tag is filled, because Path, Url, Name, DirectoryName
            // and map copies read the dictionaries it builds. When it fails, no template is read
            // and no output is written.
            if (ImageCopy(OutFileName,ExportTemplate_Data) == false)
            {
                //エラーが発生したので中断
                return;
            }
            try
            {
                string xmlPath = inTemplateName;
                // The template is read through a StreamReader, so the reader's encoding detection
                // decides how the bytes are decoded before the XML loader sees them.
                using (StreamReader sr = new StreamReader(xmlPath))
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, the loader does not fetch DTDs or external entities that
                    // the template refers to.
                    xml.XmlResolver = null;
                    xml.Load(sr);

                    // Starts from the struct defaults (zoom 5, 80x60, red marker, size 3, no
                    // position, unknown direction). Each setting below replaces one default only
                    // when its tag is present and valid.
                    Set_StaticMapData = new struct_StaticMapData(1);//map type initial value = 1:roadmap

                    // The indexer of the list returned by GetElementsByTagName gives null when
                    // nothing matched, so a template without StaticMapImage simply keeps all the
                    // defaults.
                    XmlNode StaticMapImageNode = xml.DocumentElement.GetElementsByTagName(Tag_StaticMapImage)[0];
                    if (StaticMapImageNode != null)
                    {
                        XmlElement StaticMapImageElement = (XmlElement)StaticMapImageNode;

                        //StaticMapImageRensaVioModifiableDataタグ処理 //ネストになってはいけない
                        XmlNodeList RensaVioModifiableData_nodes = StaticMapImageElement.GetElementsByTagName(Tag_RensaVioModifiableData);
                        for (int i = 0; i < RensaVioModifiableData_nodes.Count; i++)
                        {
                            // A RensaVioModifiableData tag placed inside StaticMapImage is filled
                            // before the settings are read, so a setting such as Zoom can take a
                            // user-editable value. Such tags must not be nested, because the
                            // filled text replaces any inner elements.
                            if (RensaVioModifiableData_nodes[i].InnerXml.Length == 0)
                            {
                                // This fills the tag in the template document itself, so a setting
                                // element such as Zoom that wraps a RensaVioModifiableData gets
                                // the user's value as its InnerText, which is then parsed below.
                                SetRensaVioModifiableData_XmlNodeInnerText(RensaVioModifiableData_nodes[i]);
                            }
                        }
                        ////RensaVioModifiableDataタグ処理　ここまで

                        XmlNode StaticMapImageZoomNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_Zoom)[0];
                        // Zoom uses int.TryParse after trimming. For example, " 12 " gives 12,
                        // while "12.5" or an empty tag keeps the default 5 and adds a warning
                        // line.
                        if (StaticMapImageZoomNode != null)
                        {
                            string TmpStr = StaticMapImageZoomNode.InnerText.Trim();
                            int TmpInt;
                            if (int.TryParse(TmpStr, out TmpInt))
                            {
                                Set_StaticMapData.Zoom = TmpInt;
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "StaticMapImage -> Zoom タグ内の内容 " + TmpStr + " は無効なデータ形式です。");
                                AnalizedWarningMsg += "StaticMapImage -> Zoom タグ内の内容 " + TmpStr + " は無効なデータ形式です。\r\n";
                            }

                        }
                        // Width and height go into the size parameter of the map URL as width x
                        // height. With the defaults this gives 80x60.
                        XmlNode StaticMapImageSizeWidthNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_SizeWidth)[0];
                        if (StaticMapImageSizeWidthNode != null)
                        {
                            string TmpStr = StaticMapImageSizeWidthNode.InnerText.Trim();
                            int TmpInt;
                            if (int.TryParse(TmpStr, out TmpInt))
                            {
                                Set_StaticMapData.SizeWidth = TmpInt;
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "StaticMapImage -> SizeWidth タグ内の内容 " + TmpStr + " は無効なデータ形式です。");
                                AnalizedWarningMsg += "StaticMapImage -> SizeWidth タグ内の内容 " + TmpStr + " は無効なデータ形式です。\r\n";
                            }

                        }

                        XmlNode StaticMapImageSizeHeightNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_SizeHeight)[0];
                        if (StaticMapImageSizeHeightNode != null)
                        {
                            string TmpStr = StaticMapImageSizeHeightNode.InnerText.Trim();
                            int TmpInt;
                            if (int.TryParse(TmpStr, out TmpInt))
                            {
                                Set_StaticMapData.SizeHeight = TmpInt;
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "StaticMapImage -> SizeHeight タグ内の内容 " + TmpStr + " は無効なデータ形式です。");
                                AnalizedWarningMsg += "StaticMapImage -> SizeHeight タグ内の内容 " + TmpStr + " は無効なデータ形式です。\r\n";
                            }

                        }

                        // MapType is the number that GetStaticMapUrl maps to a map mode. A
                        // parsable number outside 1–4 is accepted here and falls back to roadmap
                        // there.
                        XmlNode StaticMapImageMapTypeNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_MapType)[0];
                        if (StaticMapImageMapTypeNode != null)
                        {
                            string TmpStr = StaticMapImageMapTypeNode.InnerText.Trim();
                            int TmpInt;
                            if (int.TryParse(TmpStr, out TmpInt))
                            {
                                Set_StaticMapData.MapType = TmpInt;
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "StaticMapImage -> MapType タグ内の内容 " + TmpStr + " は無効なデータ形式です。");
                                AnalizedWarningMsg += "StaticMapImage -> MapType タグ内の内容 " + TmpStr + " は無効なデータ形式です。\r\n";
                            }

                        }

                        XmlNode StaticMapImageMarkerColorNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_MarkerColor)[0];
                        if (StaticMapImageMarkerColorNode != null)
                        {
                            string TmpStr = StaticMapImageMarkerColorNode.InnerText.Trim();
                            // MarkerColor is taken as trimmed text without any check, so any
                            // value, including an empty one, is copied into the marker parameter
                            // as it stands.
                            Set_StaticMapData.MarkerColor = TmpStr;

                        }

                        // MarkerSize 1, 2 or 3 adds a size to the marker parameter. Any other
                        // parsable number leaves the size out of the URL.
                        XmlNode StaticMapImageMarkerSizeNode = StaticMapImageElement.GetElementsByTagName(Tag_StaticMapImage_MarkerSize)[0];
                        if (StaticMapImageMarkerSizeNode != null)
                        {
                            string TmpStr = StaticMapImageMarkerSizeNode.InnerText.Trim();
                            int TmpInt;
                            if (int.TryParse(TmpStr, out TmpInt))
                            {
                                Set_StaticMapData.MarkerSize = TmpInt;
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "StaticMapImage -> MarkerSize タグ内の内容 " + TmpStr + " は無効なデータ形式です。");
                                AnalizedWarningMsg += "StaticMapImage -> MarkerSize タグ内の内容 " + TmpStr + " は無効なデータ形式です。\r\n";
                            }

                        }
                    }


                    //解析
                    XmlNode RensaVioContentNode = xml.DocumentElement.GetElementsByTagName(Tag_RensaVioContent)[0];
                    // Only the first RensaVioContent element in the template is processed. Any
                    // later ones are ignored.
                    if (RensaVioContentNode != null)
                    {
                        try
                        {
                            // InnerXml is used rather than InnerText so that the body reaches the
                            // analysis with its own tags spelled out as text, including the CDATA
                            // markers that the template wraps around it.
                            string InnerText = RensaVioContentNode.InnerXml;
                            // Removes "<![CDATA[" together with anything before it on the first
                            // line, plus the line breaks right after it. Without Singleline, '.'
                            // does not cross a line break, so the marker has to be on the body's
                            // first line.
                            Regex regex_Start = new Regex(@"^.*?<!\[CDATA\[[\r\n]*", RegexOptions.Compiled);
                            InnerText = regex_Start.Replace(InnerText, "");
                            // Removes a closing "]]>" at the very end and the line breaks before
                            // it. For example, "<![CDATA[\r\n<p>x</p>\r\n]]>" ends up as
                            // "<p>x</p>" after both regexes.
                            Regex regex_End = new Regex(@"[\r\n]*\]\]>*?$", RegexOptions.Compiled);
                            InnerText = regex_End.Replace(InnerText, "");
                            // Everything from here on, including the file write, happens inside
                            // this call. An XmlException from a malformed RensaVio tag lands in
                            // the catch below.
                            Analize_Node_RensaVioContent(InnerText);
                            
                        }
                        catch (Exception e)
                        {
                            // A failure here stops the export after the images have already been
                            // copied. Copied files are not removed.
                            MessageBox.Show("RensaVioContent タグ内の解析に失敗しました。" + "\n" + e.Message, "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioContent タグ内の解析に失敗しました。" + e.Message);
                            //テンプレート崩壊なので処理中断
                        }
                    }
                    else
                    {
                        // With no content element, nothing is written, even though ImageCopy may
                        // already have filled the image folder.
                        MessageBox.Show("テンプレート内に RensaVioContent タグが見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "テンプレート内に RensaVioContent タグが見つかりませんでした。");
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures in opening or parsing the template file itself, for example a
                // missing file or XML that is not well formed.
                MessageBox.Show("テンプレートの読み込みに失敗しました。" + "\n" + e.Message, "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "テンプレートの読み込みに失敗しました。" + e.Message);
                //プログラム中断
            }
        }
        /// <summary>
        /// Turns the inner text of RensaVioContent into the finished output. Every "&lt;", "&gt;" and
        /// "&amp;" is first swapped for a placeholder, so the user's own HTML becomes plain text to
        /// the XML parser. Only the RensaVio* tags are then turned back into real tags. This lets a
        /// template hold HTML that is not well-formed XML, and lets the document's InnerText return
        /// that HTML unchanged at the end.
        /// </summary>
        private void Analize_Node_RensaVioContent(string inRensaVioContent_txt)
        {
            // The body text is rewritten in stages. First every markup character becomes a
            // placeholder, then only the RensaVio tags are restored as real tags, then the result
            // is loaded as XML.
            string targetString = inRensaVioContent_txt;

            //Tagの<>記号をエスケープ
            targetString = targetString.Replace("<", LTreaplce).Replace(">", GTreaplce).Replace("&", ANDreaplce);
            //改行コードはTagやCata内に関係なく一旦エスケープ
            targetString = targetString.Replace("\r\n", CRLFreaplce).Replace("\n", CRLFreaplce).Replace("\r", CRLFreaplce);
            //</xxx>だったら置き換え
            Regex regex1 = new Regex(LTreaplce + @"(RensaVioExporter.*?)" + GTreaplce, RegexOptions.Compiled);
            // Each tag name has one regex for opening or self-closing forms and one for closing
            // forms. The lazy .*? stops at the first escaped '>'. For example,
            // xxxLTreaplcexxxRensaVioTitle Kind="Main"/xxxGTreaplcexxx becomes <RensaVioTitle
            // Kind="Main"/>, while the user's xxxLTreaplcexxxpxxxGTreaplcexxx stays as text.
            targetString = regex1.Replace(targetString, "<$1>");
            Regex regex2 = new Regex(LTreaplce + @"(/ *?RensaVioExporter.*?)" + GTreaplce, RegexOptions.Compiled);
            // Closing tags start with the slash, so the opening-tag regex above cannot match them.
            // This second pass turns for example xxxLTreaplcexxx/RensaVioExporterxxxGTreaplcexxx
            // into </RensaVioExporter>.
            targetString = regex2.Replace(targetString, "<$1>");
            Regex regex3 = new Regex(LTreaplce + @"(RensaVioTitle.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex3.Replace(targetString, "<$1>");
            Regex regex4 = new Regex(LTreaplce + @"(/ *?RensaVioTitle.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex4.Replace(targetString, "<$1>");
            Regex regex5 = new Regex(LTreaplce + @"(RensaVioModifiableData.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex5.Replace(targetString, "<$1>");
            Regex regex6 = new Regex(LTreaplce + @"(/ *?RensaVioModifiableData.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex6.Replace(targetString, "<$1>");
            Regex regex7 = new Regex(LTreaplce + @"(RensaVioPhoto.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex7.Replace(targetString, "<$1>");
            Regex regex8 = new Regex(LTreaplce + @"(/ *?RensaVioPhoto.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex8.Replace(targetString, "<$1>");
            Regex regex9 = new Regex(LTreaplce + @"(RensaVioCDATA.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex9.Replace(targetString, "<$1>");
            Regex regex10 = new Regex(LTreaplce + @"(/ *?RensaVioCDATA.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex10.Replace(targetString, "<$1>");
            Regex regex11 = new Regex(LTreaplce + @"(RensaVioLoop.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex11.Replace(targetString, "<$1>");
            Regex regex12 = new Regex(LTreaplce + @"(/ *?RensaVioLoop.*?)" + GTreaplce, RegexOptions.Compiled);
            targetString = regex12.Replace(targetString, "<$1>");

            XmlDocument xml = new XmlDocument();
            // A root element is wrapped around the text because the template body can hold many
            // top-level tags and text runs. Malformed RensaVio* tags throw here, and the
            // constructor's catch reports that.
            xml.LoadXml("<RensaVioContent>" + targetString + "</RensaVioContent>");

            //RensaVioExporter
            XmlNodeList RensaVioExporterNodes = xml.GetElementsByTagName(Tag_RensaVioExporter);
            // At least one RensaVioExporter must be present, otherwise nothing is written at all.
            if (RensaVioExporterNodes.Count < 1)
            {
                // When no exporter credit tag is present, the method ends here. No tag is filled
                // and no output file is created.
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioContent に囲まれた部分にJpgMapExporter が一つもありませんでした。一つ以上は必ず必要です。");
                MessageBox.Show("RensaVioContent に囲まれた部分にJpgMapExporter が一つもありませんでした。\r\n一つ以上は必ず必要です。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            }
            else
            {
                // These lists come from GetElementsByTagName and follow later changes to the
                // document. This is why tags that a loop expansion flattens into text no longer
                // appear in RensaVioPhotoNodes by the time the standalone pass runs.
                XmlNodeList RensaVioLoopNodes = xml.GetElementsByTagName(Tag_RensaVioLoop);
                XmlNodeList RensaVioPhotoNodes = xml.GetElementsByTagName(Tag_RensaVioPhoto);
                XmlNodeList RensaVioTitleNodes = xml.GetElementsByTagName(Tag_RensaVioTitle);
                XmlNodeList RensaVioCDATANodes = xml.GetElementsByTagName(Tag_RensaVioCDATA);
                XmlNodeList RensaVioModifiableDataNodes = xml.GetElementsByTagName(Tag_RensaVioModifiableData);

                //初期値がない場合は初期値をセット
                for (int j = 0; j < RensaVioExporterNodes.Count; j++)
                {
                    // Only empty tags are filled. A tag written with content keeps that content,
                    // and it reaches the output because the final text is the document's
                    // InnerText.
                    if (RensaVioExporterNodes[j].InnerXml.Length == 0)
                    {
                        SetRensaVioExporter_XmlNodeInnerText(RensaVioExporterNodes[j]);
                    }
                }
                for (int j = 0; j < RensaVioTitleNodes.Count; j++)
                {
                    if (RensaVioTitleNodes[j].InnerXml.Length == 0)
                    {
                        SetRensaVioTitle_XmlNodeInnerText(RensaVioTitleNodes[j]);
                    }
                }
                for (int j = 0; j < RensaVioModifiableDataNodes.Count; j++)
                {
                    if (RensaVioModifiableDataNodes[j].InnerXml.Length == 0)
                    {
                        SetRensaVioModifiableData_XmlNodeInnerText(RensaVioModifiableDataNodes[j]);
                    }
                }
                for (int j = 0; j < RensaVioCDATANodes.Count; j++)
                {
                    if (RensaVioCDATANodes[j].InnerXml.Length == 0)
                    {
                        SetRensaVioCDATA_XmlNodeInnerText(RensaVioCDATANodes[j]);
                    }
                }

                //RensaVioPhotoの処理
                int i = 0;
                // Title, ModifiableData, CDATA and Exporter tags are filled before the loops run.
                // Such tags inside a loop body are therefore copied, already filled, into every
                // repetition.
                while (i < RensaVioLoopNodes.Count)
                {
                    XmlNode CurrentNode = RensaVioLoopNodes[i];
                    // A loop without Kind shows an error but the export goes on. Its body is then
                    // written once with its photo tags unfilled, because the standalone pass below
                    // sees them too.
                    XmlNode KindAttribute = ((XmlElement)CurrentNode).Attributes.GetNamedItem(Attribute_Kind_Of_RensaVioLoop);
                    if (KindAttribute == null)
                    {
                        MessageBox.Show("RensaVioLoop タグ内に Kind 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioLoop タグ内に Kind 属性が見つかりませんでした。");
                    }
                    else
                    {
                        switch (KindAttribute.InnerText)
                        {
                            case Value_Photo_in_Kind_Of_RensaVioLoop:
                                //ループ繰り返し処理
                                try
                                {
                                    // A failure in one loop, such as a dictionary lookup that
                                    // finds no key, is reported here, and the remaining loops and
                                    // the file write still go ahead.
                                    Process_Photo_Loop(CurrentNode);
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("RensaVioLoop タグ内の Photo 関連データの置き換えに失敗しました。" + "\n" + e.Message, "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioLoop タグ内の Photo 関連データの置き換えに失敗しました。" + e.Message);
                                    //テンプレート崩壊なので処理中断
                                }
                                //ここまで
                                break;
                            default:// 指定できなかった場合
                                // An unknown loop Kind is only logged. The body is left in place
                                // and its photo tags are later filled from the selected photo.
                                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioLoop タグ内 Kind 属性の内容：" + KindAttribute.InnerText + " は不明です。");
                                break;
                        }
                    }
                    i++;
                }


                //単純な置き換え
                for (int j = 0; j < RensaVioPhotoNodes.Count; j++)
                {
                    // Photo tags outside any loop take their data from the photo currently
                    // selected in the main form.
                    if (RensaVioPhotoNodes[j].InnerXml.Length == 0)
                    {
                        // With no selected photo, standalone photo tags stay empty and contribute
                        // no text to the output.
                        if (Form1.SelectedItem_pictureBox_TargetListViewItem != null)
                        {
                            // An index of -1 marks "outside a loop", so the Number and Count kinds
                            // give empty text here.
                            int PhotoDataIndex = -1;
                            SetRensaVioPhoto_XmlNodeInnerText(RensaVioPhotoNodes[j], PhotoDataIndex, Form1.SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo);
                        }
                    }
                }

                // InnerText joins every text node in document order and drops the element tags.
                // The RensaVio tags therefore vanish and only the text they were filled with, or
                // already held, remains.
                string outStr = xml.InnerText;
                // The user's original markup comes back here. Text escaped by EscapeMarkupText
                // also turns into entities at this step, for example ANDreaplce+"lt;" becomes
                // "&lt;".
                outStr = outStr.Replace(LTreaplce, "<").Replace(GTreaplce, ">").Replace(ANDreaplce,"&");
                // The CDATA markers become real CDATA delimiters only here, at the very end. A
                // literal "]]>" in the template would have closed the template file's own CDATA
                // section, so it has to be written through a RensaVioCDATA tag.
                outStr = outStr.Replace(CDATASARTreaplce, "<![CDATA[");
                outStr = outStr.Replace(CDATAENDreaplce, "]]>");
                // Every line break in the body, in whatever form it arrived, is written as a
                // single "\n".
                outStr = outStr.Replace(CRLFreaplce, "\n");
                
                // Warnings about invalid map settings or unknown photo kinds are shown together,
                // but they do not stop the write.
                if (AnalizedWarningMsg != "")
                {
                    MessageBox.Show(AnalizedWarningMsg, "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                try
                {
                    // The second argument false makes the writer replace any existing file rather
                    // than append to it.
                    using (StreamWriter sw = new StreamWriter(OutFileName, false, OutFileEncoding))
                    {
                        sw.Write(outStr);
                    }
                }
                catch (Exception f)
                {
                    Form1.LogOut.LogStringOut(this.GetType().ToString(), "ファイルの書き込み失敗:" + OutFileName + f.ToString());
                    MessageBox.Show("ファイルの書き込みに失敗しました。" + f.Message, "ファイルの書き込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
        }
        /// <summary>
        /// Fills an empty RensaVioExporter tag with the exporter credit, either as a link or as plain
        /// text. The credit holds real markup; it becomes visible HTML in the output because the
        /// final output is taken from InnerText.
        /// </summary>
        private void SetRensaVioExporter_XmlNodeInnerText(XmlNode inRensaVioExporter_XmlNode)
        {
            CultureInfo JpnCulture = new CultureInfo("ja-JP", true);
            JpnCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            CultureInfo EngCulture = new CultureInfo("en-US", true);
            EngCulture.DateTimeFormat.Calendar = new GregorianCalendar();

            // Kind decides whether the credit is written as a link or as plain text. A missing
            // Kind shows an error and leaves the tag empty.
            XmlNode KindAttribute = ((XmlElement)inRensaVioExporter_XmlNode).Attributes.GetNamedItem(Attribute_Kind_Of_RensaVioExporter);
            if (KindAttribute == null)
            {
                MessageBox.Show("RensaVioExporter タグ内に Kind 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioExporter タグ内に Kind 属性が見つかりませんでした。");
            }
            else
            {
                switch (KindAttribute.InnerText)
                {
                    case Value_Link_in_Kind_Of_RensaVioExporter:
                        // The link markup is set as text, so it does not become child elements
                        // here. It becomes real HTML only because the output is built from
                        // InnerText.
                        inRensaVioExporter_XmlNode.InnerText = Set_RensaVioExporter_Link;
                        break;
                    case Value_Text_in_Kind_Of_RensaVioExporter:
                        inRensaVioExporter_XmlNode.InnerText = Set_RensaVioExporter_Text;
                        break;
                    default:// 指定できなかった場合
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioExporter タグ内 Kind 属性の内容：" + KindAttribute.InnerText + " は不明です。");
                        break;
                }
            }
        }
        /// <summary>
        /// Fills an empty RensaVioTitle tag with Kind="Main" from the template data's title.
        /// </summary>
        private void SetRensaVioTitle_XmlNodeInnerText(XmlNode inRensaVioTitle_XmlNode)
        {
            CultureInfo JpnCulture = new CultureInfo("ja-JP", true);
            JpnCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            CultureInfo EngCulture = new CultureInfo("en-US", true);
            EngCulture.DateTimeFormat.Calendar = new GregorianCalendar();

            // Main is the only Kind handled. Any other value is logged and leaves the title tag
            // empty.
            XmlNode KindAttribute = ((XmlElement)inRensaVioTitle_XmlNode).Attributes.GetNamedItem(Attribute_Kind_Of_RensaVioTitle);
            if (KindAttribute == null)
            {
                MessageBox.Show("RensaVioTitle タグ内に Kind 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioTitle タグ内に Kind 属性が見つかりませんでした。");
            }
            else
            {
                switch (KindAttribute.InnerText)
                {
                    case Value_Main_in_Kind_Of_RensaVioTitle:
                        // The title is inserted without escaping, so markup characters in it reach
                        // the output unchanged.
                        inRensaVioTitle_XmlNode.InnerText = ExportTemplate_Data.Title;
                        break;
                    default:// 指定できなかった場合
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioTitle タグ内 Kind 属性の内容：" + KindAttribute.InnerText + " は不明です。");
                        break;
                }
            }
        }
        /// <summary>
        /// Fills an empty RensaVioModifiableData tag with the value whose name matches its Name
        /// attribute. The first match in RespectiveDataList wins. An unknown name shows an error
        /// and leaves the tag empty.
        /// </summary>
        private void SetRensaVioModifiableData_XmlNodeInnerText(XmlNode inRensaVioModifiableData_XmlNode)
        {
            CultureInfo JpnCulture = new CultureInfo("ja-JP", true);
            JpnCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            CultureInfo EngCulture = new CultureInfo("en-US", true);
            EngCulture.DateTimeFormat.Calendar = new GregorianCalendar();

            XmlNode NameAttribute = ((XmlElement)inRensaVioModifiableData_XmlNode).Attributes.GetNamedItem(Attribute_Name_Of_RensaVioModifiableData);
            if (NameAttribute == null)
            {
                MessageBox.Show("RensaVioModifiableData タグ内に Name 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioModifiableData タグ内に Name 属性が見つかりませんでした。");
            }
            else
            {
                // -1 means no entry was found. The list is searched front to back and the search
                // stops at the first entry whose name matches.
                int ModifiableDataIndex = -1;
                for (int c = 0; c < ExportTemplate_Data.RespectiveDataList.Count; c++)
                {
                    // The comparison is exact and case-sensitive. For example, Name="Comment" does
                    // not match an entry named "comment".
                    if (ExportTemplate_Data.RespectiveDataList[c].name == NameAttribute.InnerText)
                    {
                        ModifiableDataIndex = c;
                        break;
                    }
                }
                if (ModifiableDataIndex < 0)
                {
                    MessageBox.Show("RensaVioModifiableData タグ内 Name 属性の内容：" + NameAttribute.InnerText + " は不明です。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioModifiableData タグ内 Name 属性の内容：" + NameAttribute.InnerText + " は不明です。");
                }
                else
                {
                // The value is written as text and later reaches the output without escaping, so
                // markup in the value appears in the output as markup.
                inRensaVioModifiableData_XmlNode.InnerText = ExportTemplate_Data.RespectiveDataList[ModifiableDataIndex].Value;
                }
            }
        }

        /// <summary>
        /// Fills an empty RensaVioCDATA tag with the start or end placeholder, which becomes a real
        /// CDATA delimiter only when the output is written.
        /// </summary>
        private void SetRensaVioCDATA_XmlNodeInnerText(XmlNode inRensaVioCDATA_XmlNode)
        {
            CultureInfo JpnCulture = new CultureInfo("ja-JP", true);
            JpnCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            CultureInfo EngCulture = new CultureInfo("en-US", true);
            EngCulture.DateTimeFormat.Calendar = new GregorianCalendar();

            XmlNode KindAttribute = ((XmlElement)inRensaVioCDATA_XmlNode).Attributes.GetNamedItem(Attribute_Kind_Of_RensaVioCDATA);
            if (KindAttribute == null)
            {
                MessageBox.Show("RensaVioCDATA タグ内に Kind 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioCDATA タグ内に Kind 属性が見つかりませんでした。");
            }
            else
            {
                switch (KindAttribute.InnerText)
                {
                    case Value_Start_in_Kind_Of_RensaVioCDATA:
                        // The placeholder is swapped for "<![CDATA[" or "]]>" only after InnerText
                        // is taken, so the delimiter never passes through the XML parser that
                        // holds the body.
                        inRensaVioCDATA_XmlNode.InnerText = CDATASARTreaplce;
                        break;
                    case Value_End_in_Kind_Of_RensaVioCDATA:
                        inRensaVioCDATA_XmlNode.InnerText = CDATAENDreaplce;
                        break;
                    default:// 指定できなかった場合
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioCDATA タグ内 Kind 属性の内容：" + KindAttribute.InnerText + " は不明です。");
                        break;
                }
            }
        }
        /// <summary>
        /// Repeats the loop element's body once for each listed photo whose FlType is not "Non".
        /// Each repetition is parsed into its own document, all its photo tags are filled for that
        /// photo, and its XML is appended to one string that finally replaces the loop's content.
        /// </summary>
        private void Process_Photo_Loop(XmlNode inRensaVioLoop_XmlNode)
        {
            string InnerString = "";

            // Counts only the photos actually written, so skipped entries leave no gaps. For the
            // files A (jpg), B ("Non") and C (jpg), A gets index 0 and C gets index 1, which gives
            // Number values 1 and 2.
            int PhotoDataIndex = 0;
            for (int i = 0; i < FileManager.ArrayLength; i++)
            {
                // The same sort type and the same index order as in ImageCopy, so every key looked
                // up later was stored there.
                Class_FileJpgInfo FileJpgInfomation = FileManager.GetFileJpgInfo(ExportTemplate_Data.SortType, i);
                Class_FileJpgInfo tmpFileJpgInfomation;
                // When the entry links to another file, a fresh info object is built from the
                // linked file's full path, and that object's location and path become the key used
                // for the lookups.
                if (FileJpgInfomation.LinkFileInfo != null)
                {
                    tmpFileJpgInfomation = new Class_FileJpgInfo(FileJpgInfomation.LinkFileInfo.FullName, Form1.InitData);
                }
                else
                {
                    tmpFileJpgInfomation = FileJpgInfomation;
                }
                // ImageCopy skips "Non" entries too, so such files have no dictionary entries and
                // must not reach SetRensaVioPhoto.
                if (tmpFileJpgInfomation.JpgInfo.FlType != "Non")
                {

                    // The loop body is copied as XML text, so each repetition starts from the
                    // unfilled template rather than from the previous photo's values.
                    string tmp = ((XmlElement)inRensaVioLoop_XmlNode).InnerXml;

                    XmlDocument doc = new XmlDocument();
                    // A temporary root is needed because the body can hold several top-level nodes
                    // and text runs, which LoadXml would refuse without a single root.
                    doc.LoadXml("<_TmpRoot>" + tmp + "</_TmpRoot>");

                    XmlNodeList RensaVioPhotoNodes = doc.GetElementsByTagName(Tag_RensaVioPhoto);
                    for (int j = 0; j < RensaVioPhotoNodes.Count; j++)
                    {
                        // Inside a loop every photo tag is filled, not only empty ones as in the
                        // standalone pass.
                        SetRensaVioPhoto_XmlNodeInnerText(RensaVioPhotoNodes[j], PhotoDataIndex, tmpFileJpgInfomation);
                    }
                    // InnerXml of the temporary root escapes the filled text again. This keeps the
                    // joined string well formed when it is assigned as InnerXml afterwards.
                    InnerString += doc.DocumentElement.InnerXml;
                    // Only incremented after a photo is written, so Number stays consecutive when
                    // entries are skipped.
                    PhotoDataIndex++;
                }
            }
            // The filled copies are joined as XML and then flattened to their text, so the loop
            // element ends up with one text node and no inner RensaVio* elements. Nothing inside an
            // expanded loop is visited again by the later tag passes.
            inRensaVioLoop_XmlNode.InnerXml = InnerString;
            inRensaVioLoop_XmlNode.InnerXml = inRensaVioLoop_XmlNode.InnerText;
        }

        /// <summary>
        /// Sets the text of one RensaVioPhoto tag from its Kind attribute. PhotoDataIndex is the
        /// zero-based position among listed photos, or -1 when the tag is outside a loop. Text
        /// taken from file data (address, names, paths, camera) goes through EscapeMarkupText,
        /// because the output is written unescaped.
        /// </summary>
        private void SetRensaVioPhoto_XmlNodeInnerText(XmlNode inRensaVioPhoto_XmlNode,int PhotoDataIndex, Class_FileJpgInfo targetFileJpgInfo)
        {
            #region 文字列の書式を作成
            // JpnCulture with the Japanese calendar provides era names and Japanese weekday names.
            // EngCulture with the Gregorian calendar provides Western years and English weekday
            // names for the date kinds below.
            CultureInfo JpnCulture = new CultureInfo("ja-JP", true);
            JpnCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            CultureInfo EngCulture = new CultureInfo("en-US", true);
            EngCulture.DateTimeFormat.Calendar = new GregorianCalendar();
            #endregion


            XmlNode KindAttribute = ((XmlElement)inRensaVioPhoto_XmlNode).Attributes.GetNamedItem(Attribute_Kind_Of_RensaVioPhoto);
            if (KindAttribute == null)
            {
                MessageBox.Show("RensaVioPhoto タグ内に Kind 属性が見つかりませんでした。", "テンプレート読み込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioPhoto タグ内に Kind 属性が見つかりませんでした。");
            }
            else
            {
                // A take date equal to initDateTime is treated as "no date". Depending on the kind
                // this gives "-" or empty text.
                DateTime targetTakeDateTime = targetFileJpgInfo.JpgInfo.TakeDate;
                // The key into the dictionaries is built in the same way as in ImageCopy: the disk
                // path for local files and the absolute URI for internet files.
                string targetUrl = "";
                if(targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk )
                {
                    targetUrl = targetFileJpgInfo.JpgInfo.InFlPath;
                }
                else if(targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet )
                {
                    targetUrl = targetFileJpgInfo.UriInfo.UriData.AbsoluteUri;
                }

                switch (KindAttribute.InnerText)
                {
                    // Number is the one-based position among written photos. For example, the
                    // third written photo has index 2 and gets "3".
                    case Value_Number_in_Kind_Of_RensaVioPhoto:
                        if (PhotoDataIndex < 0)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = (PhotoDataIndex + 1).ToString();
                        }
                        break;
                    case Value_Count_in_Kind_Of_RensaVioPhoto:
                        if (PhotoDataIndex < 0)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = PhotoDataIndex.ToString();
                        }
                        break;
                    // A missing date gives "-". Otherwise the preformatted TakeDateStr of the
                    // photo info is used as it stands.
                    case Value_TakeDateTime_in_Kind_Of_RensaVioPhoto:
                        //ないときは「-」
                        if (targetTakeDateTime == Form1.InitData.Dt.initDateTime)//xmlからの読み込でtargetTakeDateTompMinのままの時は"-"を
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "-";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.TakeDateStr;
                        }
                        break;
                    case Value_TakeDateTimeJpn_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.TakeDateJpStr;
                        break;
                    case Value_TakeDate_in_Kind_Of_RensaVioPhoto:
                        if (targetTakeDateTime == Form1.InitData.Dt.initDateTime)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            // Escaped slashes are literal, so the current culture's date separator
                            // does not apply. For example, 3 May 2010 gives "2010/05/03(Mon)".
                            inRensaVioPhoto_XmlNode.InnerText = targetTakeDateTime.ToString(@"yyyy\/MM\/dd(ddd)", EngCulture);
                        }
                        break;
                    case Value_TakeDateJpn_in_Kind_Of_RensaVioPhoto:
                        if (targetTakeDateTime == Form1.InitData.Dt.initDateTime)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            // Digits come from the Gregorian form and the weekday from the
                            // Japanese culture. For example, 3 May 2010 gives "2010年05月03日(月)".
                            inRensaVioPhoto_XmlNode.InnerText = targetTakeDateTime.ToString(@"yyyy年MM月dd日", EngCulture) + targetTakeDateTime.ToString(@"(ddd)", JpnCulture);
                        }
                        break;
                    case Value_TakeDateJpnCal_in_Kind_Of_RensaVioPhoto:
                        if (targetTakeDateTime == Form1.InitData.Dt.initDateTime)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            // Because the culture's calendar is JapaneseCalendar, gg is the era
                            // name and y the year within the era. For example, 3 May 2010 gives
                            // "平成22年05月03日(月)".
                            inRensaVioPhoto_XmlNode.InnerText = targetTakeDateTime.ToString(@"ggy年MM月dd日(ddd)", JpnCulture);
                        }
                        break;
                    case Value_TakeTime_in_Kind_Of_RensaVioPhoto:
                        if (targetTakeDateTime == Form1.InitData.Dt.initDateTime)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            // Time of day in 24-hour form. For example, 14:05:09 gives "14:05:09".
                            // A missing date gives empty text.
                            inRensaVioPhoto_XmlNode.InnerText = targetTakeDateTime.ToString("HH:mm:ss");
                        }
                        break;
                    case Value_TakeTimeJpn_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.TakeTimeJpStr;
                        break;
                    case Value_Address_in_Kind_Of_RensaVioPhoto:
                        // The address comes from file data, so it is escaped with placeholders. A
                        // raw '&' or '<' would otherwise break the XML parse of a loop body.
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(targetFileJpgInfo.JpgInfo.Address);
                        break;
                    case Value_Map_in_Kind_Of_RensaVioPhoto:
                        {
                            // Each Map tag overwrites the shared position and direction, so a tag
                            // never shows the map of an earlier photo. The zoom, size, type and
                            // marker style from the template are kept.
                            Set_StaticMapData.CentLat = targetFileJpgInfo.JpgInfo.IdoValue;
                            Set_StaticMapData.CentLng = targetFileJpgInfo.JpgInfo.KeidoValue;
                            Set_StaticMapData.MarkerLat = Set_StaticMapData.CentLat;
                            Set_StaticMapData.MarkerLng = Set_StaticMapData.CentLng;
                            Set_StaticMapData.ImgDirection = targetFileJpgInfo.JpgInfo.ImgDirection;
                            // With image copying on, this also downloads the map into the copy
                            // folder and returns its relative path instead of the remote URL.
                            string url = GetStaticMapUrl(Set_StaticMapData,targetUrl);
                            // The '&' signs between query parameters are turned into placeholders
                            // here, so they survive the XML round trips and are written as plain
                            // "&" in the output.
                            url = url.Replace("<", LTreaplce).Replace(">", GTreaplce).Replace("&", ANDreaplce);
                            inRensaVioPhoto_XmlNode.InnerText = url;
                        }
                        break;
                    case Value_Lat_in_Kind_Of_RensaVioPhoto:
                        // A coordinate equal to the converted initIdoKeido value means "no
                        // position", which gives empty text here and "-" for the LatEng and LngEng
                        // kinds.
                        if (targetFileJpgInfo.JpgInfo.IdoValue == class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido ))
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.IdoValue.ToString();
                        }
                        break;
                    case Value_Lng_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.JpgInfo.KeidoValue == class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido))
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.KeidoValue.ToString();
                        }
                        break;
                    case Value_LatEng_in_Kind_Of_RensaVioPhoto://ないときは「-」
                        if (targetFileJpgInfo.JpgInfo.IdoValue == class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido))
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "-";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.IdoStr;
                        }
                        break;
                    case Value_LngEng_in_Kind_Of_RensaVioPhoto://ないときは「-」
                        if (targetFileJpgInfo.JpgInfo.KeidoValue == class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido))
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "-";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.KeidoStr;
                        }
                        break;
                    case Value_Path_in_Kind_Of_RensaVioPhoto:
                        // The indexer throws KeyNotFoundException when the key was not stored by
                        // ImageCopy. The loop's catch reports that, and outside a loop the
                        // constructor's catch does.
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(PathNameDictionary[targetUrl]);
                        break;
                    case Value_Url_in_Kind_Of_RensaVioPhoto:
                        // Backslashes become forward slashes for use in links. For example,
                        // folder\a-1.jpg gives folder/a-1.jpg.
                        string TmpUrl = PathNameDictionary[targetUrl];
                        TmpUrl = TmpUrl.Replace(@"\", "/");
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(TmpUrl);
                        break;
                    case Value_Name_in_Kind_Of_RensaVioPhoto:
                        // In copy mode this is the name of the copy, which may carry a -1 or -2
                        // suffix.
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(FileNameDictionary[targetUrl]);
                        break;
                    case Value_TakeDirection_in_Kind_Of_RensaVioPhoto://ないときは「-」
                        // An unknown direction gives "-". The icon kind below still builds a URL,
                        // using "non" as its name part.
                        if (targetFileJpgInfo.JpgInfo.ImgDirection == Form1.InitData.Dt.ImgDirection_unknown)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "-";
                        }
                        else
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.ImgDirectionEngStr;
                        }
                        break;
                    case Value_TakeDirectionIcon_in_Kind_Of_RensaVioPhoto:
                        // The icon URL is placed as plain text. It has no '&' or '<', so it is not
                        // escaped.
                        inRensaVioPhoto_XmlNode.InnerText = GetImgDirectionMakerUrl(targetFileJpgInfo.JpgInfo.ImgDirection);
                        break;
                    case Value_TakeDirectionJpn_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.ImgDirectionJpStr;
                        break;
                    case Value_TakeDirectionDegree_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.ImgDirectionDegreeStr;
                        break;
                    case Value_CameraMaker_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(targetFileJpgInfo.JpgInfo.CameraMaker);
                        break;
                    case Value_CameraModel_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(targetFileJpgInfo.JpgInfo.CameraModel);
                        break;
                    case Value_ExposureTime_in_Kind_Of_RensaVioPhoto:
                        // The exposure and lens values are turned into text by the static helpers
                        // of class_JpgInfo.
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.ExposureTime2Str(targetFileJpgInfo.JpgInfo.ExposureTime);
                        break;
                    case Value_FNumber_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.FNumber2Str(targetFileJpgInfo.JpgInfo.FNumber);
                        break;
                    case Value_FocalLength_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.FocalLength2Str(targetFileJpgInfo.JpgInfo.FocalLength);
                        break;
                    case Value_ExposureProgram_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.ExposureProgram2JpStr(targetFileJpgInfo.JpgInfo.ExposureProgram);
                        break;
                    case Value_MeteringMode_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.MeteringMode2JpStr(targetFileJpgInfo.JpgInfo.MeteringMode);
                        break;
                    case Value_ExposureBias_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.ExposureBiasValue2JpStr(targetFileJpgInfo.JpgInfo.ExposureBiasValue);
                        break;
                    case Value_ImageType_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.FileTypeJpStr;
                        break;
                    case Value_FlashEmission_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = class_JpgInfo.FlashEmission2JpStr(targetFileJpgInfo.JpgInfo.FlashEmission);
                        break;
                    case Value_Width_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.Width.ToString();
                        break;
                    case Value_Height_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.JpgInfo.Height.ToString();
                        break;
                    case Value_DirectoryName_in_Kind_Of_RensaVioPhoto:
                        inRensaVioPhoto_XmlNode.InnerText = EscapeMarkupText(DirectoryNameDictionary[targetUrl]);
                        break;
                    case Value_FileSize_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            // File size in bytes, taken from FileInfo.Length for disk files or
                            // from the length recorded in UriInfo for internet files. Other
                            // locations leave the tag empty.
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.FileInfo.Length.ToString();
                        }
                        else if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.UriInfo.Length.ToString();
                        }
                        break;
                    case Value_FileCreateDateTime_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            // These slashes are not escaped, so they follow the current culture's
                            // date separator, unlike the TakeDate kind. Internet files have no
                            // creation time and get "-".
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.FileInfo.CreationTime.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        else if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "-";
                        }
                        break;
                    case Value_FileCreateDateTimeJpn_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.FileInfo.CreationTime.ToString(@"yyyy年MM月dd日 HH時mm分ss秒");
                        }
                        else if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = "不明";
                        }
                        break;
                    case Value_FileWriteDateTime_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.FileInfo.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        else if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            // Internet files use the last-write time recorded in UriInfo. It is
                            // formatted with the same pattern as for disk files.
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.UriInfo.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        break;
                    case Value_FileWriteDateTimeJpn_in_Kind_Of_RensaVioPhoto:
                        if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.FileInfo.LastWriteTime.ToString(@"yyyy年MM月dd日 HH時mm分ss秒");
                        }
                        else if (targetFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            inRensaVioPhoto_XmlNode.InnerText = targetFileJpgInfo.UriInfo.LastWriteTime.ToString(@"yyyy年MM月dd日 HH時mm分ss秒");
                        }
                        break;
                    default:// 指定できなかった場合
                        // Unknown kinds are both logged and added to the warning dialog, so a
                        // misspelled Kind in the template becomes visible to the user.
                        Form1.LogOut.LogStringOut(this.GetType().ToString(), "RensaVioPhoto タグ内 Kind 属性の内容：" + KindAttribute.InnerText + " は不明です。");
                        AnalizedWarningMsg += "RensaVioPhoto タグ内の Kind 属性の内容　" + KindAttribute.InnerText + " は不明です。\r\n";
                        break;
                }
            }
        }

        /// <summary>
        /// Escapes text from file data as entities whose '&amp;' is already a placeholder. For
        /// example, A&amp;B &lt;x&gt; becomes A + ANDreaplce + "amp;B " + ANDreaplce + "lt;x" +
        /// ANDreaplce + "gt;", which is written as "A&amp;amp;B &amp;lt;x&amp;gt;".
        /// </summary>
        private string EscapeMarkupText(string inText)
        {
            // A null address or camera field is passed through. Setting InnerText to null then
            // leaves the tag without text.
            if (inText == null)
            {
                return inText;
            }
            // '&' is replaced first, so the ampersands of the entities that follow are never
            // escaped a second time.
            return inText.Replace("&", ANDreaplce + "amp;").Replace("<", ANDreaplce + "lt;").Replace(">", ANDreaplce + "gt;").Replace("\"", ANDreaplce + "quot;").Replace("'", ANDreaplce + "#39;");
        }

        /// <summary>
        /// Prepares every listed photo for the export and fills the three dictionaries. With NoCopy
        /// the originals are referenced. Otherwise each photo is copied, or reduced, into the image
        /// folder beside the output. It returns false when copying fails, and the constructor then
        /// aborts the export.
        /// </summary>
        private bool ImageCopy(string OutFileName, Form_SetExportAndPrintTemplate.ExportTemplate inExportTemplate)
        {
            bool ret = true;
            // The folder is the output file's directory plus ExportImageCopyFolder, so links
            // written as folder\name stay relative to the output file.
            string targetFolder = System.IO.Path.GetDirectoryName(OutFileName) + @"\" + Form1.InitData.Dt.ExportImageCopyFolder;

            // The information dialog appears once, before any file is copied.
            if (ExportTemplate_Data.ImageCopyType != Form_SetExportAndPrintTemplate.enumImageCopy.NoCopy)
            {
                System.Windows.Forms.MessageBox.Show(targetFolder + "\r\nに画像ファイルをコピーします。", "画像のコピー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            // With NoCopy, every dictionary points to the original path or URI, so the output
            // refers to the photos where they already are.
            if (inExportTemplate.ImageCopyType == Form_SetExportAndPrintTemplate.enumImageCopy.NoCopy)
            {
                // コピーしない場合 PathNameDictionary、FileNameDictionary、DirectoryNameDictionaryをここでセットし終了。
                for (int i = 0; i < FileManager.ArrayLength; i++)
                {
                    Class_FileJpgInfo FileJpgInfomation;
                    // The same sort type and the same link handling as in Process_Photo_Loop, so
                    // both walks produce the same keys.
                    Class_FileJpgInfo FileJpgInfomationTmp = FileManager.GetFileJpgInfo(ExportTemplate_Data.SortType, i); 
                    if (FileJpgInfomationTmp.LinkFileInfo != null)
                    {
                        FileJpgInfomation = new Class_FileJpgInfo(FileJpgInfomationTmp.LinkFileInfo.FullName, Form1.InitData);
                    }
                    else
                    {
                        FileJpgInfomation = FileJpgInfomationTmp;
                    }
                    // Entries whose FlType is "Non" get no dictionary entries and are skipped by
                    // the loop expansion too.
                    if (FileJpgInfomation.JpgInfo.FlType != "Non")
                    {
                        string targetUrl = "";
                        string targetFileName = "";
                        string targetDirectoryName = "";

                        // Disk files are keyed by their path, internet files by their absolute
                        // URI. SetRensaVioPhoto rebuilds the key the same way.
                        if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            targetUrl = FileJpgInfomation.JpgInfo.InFlPath;
                            targetFileName = FileJpgInfomation.JpgInfo.FlName;
                            targetDirectoryName = FileJpgInfomation.FileInfo.DirectoryName;
                        }
                        else if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            targetUrl = FileJpgInfomation.UriInfo.UriData.AbsoluteUri;
                            targetFileName = FileJpgInfomation.UriInfo.UriName;
                            targetDirectoryName = FileJpgInfomation.UriInfo.ParentUri.AbsoluteUri;
                        }
                        // The indexer assignment overwrites an earlier entry, so a photo listed
                        // twice keeps a single entry.
                        PathNameDictionary[targetUrl] = targetUrl;
                        FileNameDictionary[targetUrl] = targetFileName;
                        DirectoryNameDictionary[targetUrl] = targetDirectoryName;
                    }
                }
            }
            else
            {
                try
                {
                    // CreateDirectory is reached only when the folder is missing. An error here or
                    // in the loop that is not caught per file lands in the outer catch.
                    if (!System.IO.Directory.Exists(targetFolder))
                    {
                        System.IO.Directory.CreateDirectory(targetFolder);
                    }
                    for (int i = 0; i < FileManager.ArrayLength; i++)
                    {
                        Class_FileJpgInfo FileJpgInfomation;
                        Class_FileJpgInfo FileJpgInfomationTmp = FileManager.GetFileJpgInfo(ExportTemplate_Data.SortType, i); 
                        if (FileJpgInfomationTmp.LinkFileInfo != null)
                        {
                            FileJpgInfomation = new Class_FileJpgInfo(FileJpgInfomationTmp.LinkFileInfo.FullName, Form1.InitData);
                        }
                        else
                        {
                            FileJpgInfomation = FileJpgInfomationTmp;
                        }
                        if (FileJpgInfomation.JpgInfo.FlType != "Non")
                        {
                            string targetUrl = "";
                            string targetFullPath = "";
                            string targetFileName = "";
                            string targetDirectoryName = "";

                            string tmpFileName = "";
                            string tmpExtention = "";
                            string targetCopyToTmpPath = "";
                            string newFileName = "";

                            if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                            {
                                targetUrl = FileJpgInfomation.JpgInfo.InFlPath;
                                targetFileName = FileJpgInfomation.JpgInfo.FlName;
                                targetDirectoryName = FileJpgInfomation.FileInfo.DirectoryName;
                                // Disk copies keep their original name if it is free. For example,
                                // photo.jpg is first tried as folder\photo.jpg.
                                targetCopyToTmpPath = targetFolder + @"\" + targetFileName;
                                tmpFileName = System.IO.Path.GetFileNameWithoutExtension(targetFileName);
                                tmpExtention = System.IO.Path.GetExtension(targetFileName);
                                newFileName = tmpFileName + tmpExtention;
                            }
                            else if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                            {
                                targetUrl = FileJpgInfomation.UriInfo.UriData.AbsoluteUri;
                                targetFileName = FileJpgInfomation.UriInfo.UriName;
                                targetDirectoryName = FileJpgInfomation.UriInfo.ParentUri.AbsoluteUri;
                                // Internet images have no usable file name, so copies are named
                                // hp_image-N with the extension taken from the image type.
                                tmpFileName = "hp_image";
                                tmpExtention = "." + FileJpgInfomation.JpgInfo.FileTypeStr;
                                targetCopyToTmpPath = targetFolder + @"\" + tmpFileName + "-1" + tmpExtention;
                                newFileName = tmpFileName + "-1" + tmpExtention;
                            }

                            try
                            {
                                // Tries names until one is free. If a.jpg exists, a-1.jpg and then
                                // a-2.jpg are tried. For internet images, when hp_image-1 exists,
                                // the first pass yields the same name and the second tries
                                // hp_image-2.
                                for (int j = 0; j < 9999999; j++)
                                {
                                    if (System.IO.File.Exists(targetCopyToTmpPath))
                                    {
                                        newFileName = tmpFileName + "-" + (j + 1).ToString() + tmpExtention;
                                        targetCopyToTmpPath = targetFolder + @"\" + newFileName;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                if (inExportTemplate.ImageCopyType == Form_SetExportAndPrintTemplate.enumImageCopy.Copy)
                                {
                                    if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                                    {
                                        // File.Copy without overwrite is enough, because the loop
                                        // above has already picked a name that does not exist yet.
                                        System.IO.File.Copy(targetUrl, targetCopyToTmpPath);
                                    }
                                    else if( FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet )
                                    {
                                        // Internet images are copied from the temporary file that
                                        // GetFileStreamOfInetData returns for the original URI
                                        // string.
                                        System.IO.File.Copy(Form1.GetFileStreamOfInetData.GetTempFileName(FileJpgInfomation.UriInfo.UriData.OriginalString), targetCopyToTmpPath);
                                    }
                                }
                                else if (inExportTemplate.ImageCopyType == Form_SetExportAndPrintTemplate.enumImageCopy.ReduceCopy)
                                {
                                    string SourceImageCopyFilePath = "";
                                    if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                                    {
                                        SourceImageCopyFilePath = targetUrl;
                                    }
                                    else if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                                    {
                                        SourceImageCopyFilePath = Form1.GetFileStreamOfInetData.GetTempFileName(FileJpgInfomation.UriInfo.UriData.OriginalString);
                                    }

                                    // Only images that exceed the template's width or height limit
                                    // are scaled. Smaller ones go to the plain copy in the else
                                    // branch.
                                    if (FileJpgInfomation.JpgInfo.Width > ExportTemplate_Data.CopyImgaeWidth || FileJpgInfomation.JpgInfo.Height > ExportTemplate_Data.CopyImgaeHeight)
                                    {
                                        // Scaling is done only when checkImageSufix accepts the
                                        // source file's extension.
                                        if (Class_BitmapFileCont.checkImageSufix(System.IO.Path.GetExtension(SourceImageCopyFilePath)) >= 0)
                                        {
                                            using (System.IO.FileStream targetImageFile = System.IO.File.OpenRead(SourceImageCopyFilePath))
                                            {
                                                // The stream is kept open for the whole life of the
                                                // bitmap, as GDI+ needs when an image is created
                                                // from a stream. The using block closes it only
                                                // after the bitmap has been disposed.
                                                System.Drawing.Bitmap ImaegCopyBitmap = (Bitmap)Bitmap.FromStream(targetImageFile, false, false);
                                                Class_BitmapFileCont CopyBitmapData = new Class_BitmapFileCont(ImaegCopyBitmap);
                                                string BitmapType = CopyBitmapData.GetBitmapFileType();

                                                // The smaller of the two ratios fits both limits and
                                                // keeps the aspect. For example, a 4000x3000 image
                                                // with an 800x800 limit gives ratios 0.2 and 0.2667,
                                                // so 0.2 is used.
                                                double tmpWidthRatio = (double)ExportTemplate_Data.CopyImgaeWidth / (double)ImaegCopyBitmap.Size.Width;
                                                double tmpHeigthRatio = (double)ExportTemplate_Data.CopyImgaeHeight / (double)ImaegCopyBitmap.Size.Height;
                                                double ResizeRatio = 0.0;
                                                if (tmpWidthRatio < tmpHeigthRatio)
                                                {
                                                    ResizeRatio = tmpWidthRatio;
                                                }
                                                else
                                                {
                                                    ResizeRatio = tmpHeigthRatio;
                                                }

                                                // The cast truncates toward zero. With ratio 0.2,
                                                // 4000x3000 becomes 800x600.
                                                int ResizeWidth = (int)(ImaegCopyBitmap.Size.Width * ResizeRatio);
                                                int ResizeHeight = (int)(ImaegCopyBitmap.Size.Height * ResizeRatio);

                                                // The new bitmap is drawn from scratch with the
                                                // interpolation mode from the settings, so none of
                                                // the source's metadata is carried over.
                                                Bitmap ResizedBitmap = new Bitmap(ResizeWidth, ResizeHeight);
                                                Graphics ResizedImage = Graphics.FromImage(ResizedBitmap);
                                                ResizedImage.InterpolationMode = Form1.InitData.Dt.ExportImageCopy_InterpolationMode;
                                                ResizedImage.DrawImage(ImaegCopyBitmap, 0, 0, ResizeWidth, ResizeHeight);

                                                // Saves in the format detected from the source
                                                // bitmap, so a JPEG stays a JPEG and keeps its
                                                // extension.
                                                ImageFormat ResizeImageFormat = Class_BitmapFileCont.GetImageFormat(BitmapType);
                                                ResizedBitmap.Save(targetCopyToTmpPath.Replace('\\', System.IO.Path.DirectorySeparatorChar), ResizeImageFormat);
                                                ResizedImage.Dispose();
                                                ResizedBitmap.Dispose();
                                                ImaegCopyBitmap.Dispose();

                                                // Only JPEG copies get their Exif data back. Other
                                                // formats are left as saved.
                                                if (ResizeImageFormat == ImageFormat.Jpeg)
                                                {
                                                    string CopyFromEditPath = Class_BitmapFileCont.TmpEditFilePath(SourceImageCopyFilePath);
                                                    byte[] OrigData = null;
                                                    // Collects the source's Exif data into OrigData.
                                                    // When that fails, the reduced copy is kept without
                                                    // it and an error is shown.
                                                    bool GetOrigDataResult = Class_BitmapFileCont.GetImageDataSettedExif(ref OrigData, targetCopyToTmpPath, SourceImageCopyFilePath, CopyFromEditPath);
                                                    if (GetOrigDataResult == false)
                                                    {
                                                        Form1.LogOut.LogStringOut(this.ToString(), SourceImageCopyFilePath + " にExifデータがない、または調整できない");
                                                        MessageBox.Show("コピー元ファイルの撮影データ(Exif)を取得できませんでした", "エクスポート時のファイルコピー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    else
                                                    {
                                                        bool ResultExifReplace = false;
                                                        string MsgOfcatch = "";
                                                        try
                                                        {
                                                            // The reduced file is moved aside to the edit path,
                                                            // ReplaceExif then writes the final target from it
                                                            // with OrigData, and the aside file is deleted
                                                            // afterwards.
                                                            System.IO.File.Move(targetCopyToTmpPath, CopyFromEditPath);
                                                            ResultExifReplace = Class_BitmapFileCont.ReplaceExif(CopyFromEditPath, targetCopyToTmpPath, OrigData);
                                                            System.IO.File.Delete(CopyFromEditPath);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ResultExifReplace = false;
                                                            MsgOfcatch = " ExceptMsg:" + ex.ToString();
                                                        }
                                                        // A failed Exif write is reported, but ret stays
                                                        // true, so the export continues.
                                                        if (ResultExifReplace == false)
                                                        {
                                                            Form1.LogOut.LogStringOut(ToString(), "コピー後のファイルのExif データの置き換えに失敗した" + MsgOfcatch);
                                                            MessageBox.Show("コピー後のファイルのExif データの置き換えに失敗しました" + MsgOfcatch, "エクスポート時のファイルコピー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        System.IO.File.Copy(SourceImageCopyFilePath, targetCopyToTmpPath);
                                    }
                                }
                                else
                                {
                                    Form1.LogOut.LogStringOut(ToString(), "不明なコピータイプです。" + inExportTemplate.ImageCopyType.ToString());
                                    MessageBox.Show("不明なコピータイプです。" + inExportTemplate.ImageCopyType.ToString());
                                    ret = false;
                                }
                                // File.Copy and Save give the copy new timestamps. Disk copies
                                // therefore take the creation and last-write times of the source,
                                // and internet copies the recorded last-write time.
                                if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                                {
                                    System.IO.File.SetCreationTime(targetCopyToTmpPath, System.IO.File.GetCreationTime(targetUrl));
                                    System.IO.File.SetLastWriteTime(targetCopyToTmpPath, System.IO.File.GetLastWriteTime(targetUrl));
                                }
                                else if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet )
                                {
                                    System.IO.File.SetLastWriteTime(targetCopyToTmpPath, FileJpgInfomation.UriInfo.LastWriteTime);
                                }
                            }
                            catch (Exception ex)
                            {
                                // The failing target name is part of both the log and the dialog.
                                Form1.LogOut.LogStringOut(this.ToString(), "画像ファイルのコピーでエラーが発生しました。コピー先の名称:" + targetCopyToTmpPath + " ExceptMsg:" + ex.ToString());
                                MessageBox.Show("画像ファイルのコピーでエラーが発生しました。コピー先の名称:" + targetCopyToTmpPath + " エラー内容:" + ex.Message, "画像のコピー", MessageBoxButtons.OK,MessageBoxIcon.Error);
                                ret = false;
                                // Copying stops at the first failure. Later photos get no
                                // dictionary entries and the constructor ends the export.
                                break;
                            }
                            // The stored path is relative to the output directory. For example,
                            // folder\a-1.jpg for a disk file renamed to avoid a clash.
                            PathNameDictionary[targetUrl] = Form1.InitData.Dt.ExportImageCopyFolder + @"\" + newFileName;
                            if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                            {
                                // Disk copies report the new name and the copy folder as their
                                // name and directory.
                                FileNameDictionary[targetUrl] = newFileName;
                                DirectoryNameDictionary[targetUrl] = Form1.InitData.Dt.ExportImageCopyFolder;
                            }
                            else if (FileJpgInfomation.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                            {
                                // Internet copies keep their original URI name and parent URI for
                                // Name and DirectoryName, while Path points to the local copy.
                                FileNameDictionary[targetUrl] = FileJpgInfomation.UriInfo.UriName;
                                DirectoryNameDictionary[targetUrl] = FileJpgInfomation.UriInfo.ParentUri.AbsoluteUri;
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // A failure in checking or creating the folder also makes ImageCopy return
                    // false.
                    Form1.LogOut.LogStringOut(this.ToString(), "画像ファイルコピー先フォルダの確認、作成で例外発生：" + targetFolder + " ExceptMsg:" + ex1.ToString());
                    MessageBox.Show("画像ファイルコピー先フォルダの確認、作成でエラーが発生しました。 エラー内容:" + ex1.Message,"画像のコピー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the image address for one photo's map. This is either a static map request built
        /// from the shared settings or, when copying is on, the relative path of a downloaded copy.
        /// The second argument is the dictionary key of the photo.
        /// </summary>
        private string GetStaticMapUrl(struct_StaticMapData inStaticMapData,string TragetImageFilePath)
        {
            string FullUrl = "";
            // The converted initIdoKeido value marks a missing position. When either coordinate
            // still has it, the URL stored as ImageUrl_transparent_5x5 is used instead of a map
            // request.
            if (inStaticMapData.MarkerLat == class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido ) || inStaticMapData.MarkerLng == class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido ))//緯度、経度の初期値未更新
            {
                FullUrl = Form1.InitData.Dt.ImageUrl_transparent_5x5;
            }
            else
            {
                // The endpoint of the static map service. The parameters below are joined after
                // '?' with '&'.
                string url = @"http://maps.google.com/maps/api/staticmap";

                // The marker is placed at the same point as the center, so the photo's position is
                // in the middle of the map.
                string center = @"center=" + inStaticMapData.CentLat.ToString() + "," + inStaticMapData.CentLng.ToString(); // インターネット上の地図の中央に表示する地理的な場所
                string zoom = @"zoom=" + inStaticMapData.Zoom.ToString(); // 地図の縮尺 (0～18) 
                string size = @"size=" + inStaticMapData.SizeWidth.ToString() + "x" + inStaticMapData.SizeHeight.ToString(); // インターネット上の地図のサイズ (640x640 まで) 
                string maptype = @"maptype=";
                    // Map type numbers 1–4 select roadmap, satellite, terrain and hybrid. Any
                    // other number falls back to roadmap.
                    switch (inStaticMapData.MapType)
                    {
                        case 1:
                            maptype += "roadmap"; // 地図のモードを指定する (roadmap、satellite、terrain、hybrid)
                            break;
                        case 2:
                            maptype += "satellite";
                            break;
                        case 3:
                            maptype += "terrain";
                            break;
                        case 4:
                            maptype += "hybrid";
                            break;
                        default:
                            maptype += "roadmap";
                            break;
                    }
                string markers = @"markers=";
                    markers += "color:" + inStaticMapData.MarkerColor;// 地図のマーカーの色（red など）。または 0xFFFFCC のように十六進数値で指定（黒:0x000000,白:0xFFFFFF）
                    // Sizes 1–3 add a size entry to the marker. Other values, including the 0 the
                    // struct comments allow, give a marker without one.
                    switch( inStaticMapData.MarkerSize)
                    {
                        case 1:
                            markers += "|size:tiny";
                            break;
                        case 2:
                            markers += "|size:small";
                            break;
                        case 3:
                            markers += "|size:Mid";
                            break;
                        default :
                            markers = markers;
                            break;
                    }
                    markers += "|" + inStaticMapData.MarkerLat.ToString() + "," + inStaticMapData.MarkerLng.ToString();

                // With the defaults and a photo at 35.5, 139.7 this gives
                // ...?center=35.5,139.7&zoom=5&size=80x60&maptype=roadmap&markers=color:red|size:Mid|35.5,139.7.
                FullUrl = url + "?" + center + "&" + zoom + "&" + size + "&" + maptype + "&" + markers;

                // A known direction adds a second marker at the same point, using the direction
                // icon rounded to 15 degrees.
                if (inStaticMapData.ImgDirection != Form1.InitData.Dt.ImgDirection_unknown)
                {
                    string CameraDirectionMarkers = @"markers=";
                    CameraDirectionMarkers += @"icon:";
                    CameraDirectionMarkers += GetImgDirectionMakerUrl(inStaticMapData.ImgDirection);
                    CameraDirectionMarkers += @"|shadow:false";
                    CameraDirectionMarkers += @"|" + inStaticMapData.MarkerLat.ToString() + "," + inStaticMapData.MarkerLng.ToString();

                    FullUrl += "&";
                    FullUrl += CameraDirectionMarkers;
                }

                FullUrl += "&sensor=false"; // 地図をリクエストする際、場所を特定するために端末のセンサーを使用したかどうかを記載する。使用しない場合は "false" を指
            }

            // When images are copied, the map is downloaded too, so the exported page does not
            // request the map service when it is opened.
            if (ExportTemplate_Data.ImageCopyType != Form_SetExportAndPrintTemplate.enumImageCopy.NoCopy)
            {
                string TargetCopyFile = "";
                try
                {
                    // The download goes first to a work path derived from the photo's file name.
                    // If the key is missing from FileNameDictionary, the catch below reports it.
                    string WorkBackFilePath = Class_BitmapFileCont.BackUpFilePath(this.FileNameDictionary[TragetImageFilePath]);
                    System.Net.WebClient myWebClient = new System.Net.WebClient();//System.Net.WebClient のインスタンスを作成
                    myWebClient.DownloadFile(FullUrl, WorkBackFilePath);
                    // Constructing a bitmap from a file keeps that file locked until it is
                    // disposed. Dispose therefore has to come before the Move below.
                    Bitmap WorkBackBitmap= new System.Drawing.Bitmap(WorkBackFilePath);
                    Class_BitmapFileCont BitmapDataCont = new Class_BitmapFileCont(WorkBackBitmap);
                    string BitmapType = BitmapDataCont.GetBitmapFileType();
                    WorkBackBitmap.Dispose();

                    string targetFolder = System.IO.Path.GetDirectoryName(OutFileName) + @"\" + Form1.InitData.Dt.ExportImageCopyFolder;

                    if (!System.IO.Directory.Exists(targetFolder))
                    {
                        System.IO.Directory.CreateDirectory(targetFolder);
                    }
                    // Map copies are named after the photo plus "-map", with the extension from
                    // the detected image type. For example, a-1.jpg gives a-1-map.jpg.
                    string tmpFileName = System.IO.Path.GetFileNameWithoutExtension(this.FileNameDictionary[TragetImageFilePath]) + "-map";
                    string tmpFileFullName = tmpFileName + "." + BitmapType;
                    TargetCopyFile = targetFolder + @"\" + tmpFileFullName;
                    // Adds -1, -2, … until the name is free. For example, a-1-map.jpg taken leads
                    // to a-1-map-1.jpg.
                    for (int j = 0; j < 9999999; j++)//編集前、後ろに番号を付ける、無限ループは回避
                    {
                        if (System.IO.File.Exists(TargetCopyFile))
                        {
                            tmpFileFullName = tmpFileName + "-" + (j + 1).ToString() + "." + BitmapType;
                            TargetCopyFile = targetFolder + @"\" + tmpFileFullName;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Moving the downloaded file, rather than copying it, leaves nothing at the
                    // work path.
                    System.IO.File.Move(WorkBackFilePath, TargetCopyFile);
                    // The returned path is relative to the output file and uses forward slashes,
                    // for example folder/a-1-map.jpg.
                    FullUrl = (Form1.InitData.Dt.ExportImageCopyFolder + @"\" + tmpFileFullName).Replace(@"\","/");
                }
                catch (Exception ex1)
                {
                    // On any failure the remote request URL built above is returned unchanged, so
                    // the tag still shows a map address.
                    Form1.LogOut.LogStringOut(this.ToString(), "地図画像ファイルのコピーでエラーが発生しました。コピー先の名称:" + TargetCopyFile + " ExceptMsg:" + ex1.ToString());
                    MessageBox.Show("地図画像ファイルのコピーでエラーが発生しました。コピー先の名称:" + TargetCopyFile + " エラー内容:" + ex1.Message, "画像のコピー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            return FullUrl;
        }


        /// <summary>
        /// Returns the URL of a direction icon, made from InetDirectionMarkerUrl, a three-digit
        /// angle and ".png". A negative direction gives "non" as the name part.
        /// </summary>
        private string GetImgDirectionMakerUrl(double inImgDirection)
        {
            // Icons exist in 15-degree steps, so every direction is rounded to the nearest
            // multiple of 15.
            double Space = 15; //撮影方向の画像を 規定角度 単位で置き換える
            string ImgDirectionStr="";
            double targetAngle;
            if (inImgDirection < 0)
            {
                ImgDirectionStr = "non";
            }
            else
            {
                targetAngle = Math.Round(inImgDirection);

                if (inImgDirection >= 0)
                {
                    // Adding half a step before flooring rounds to the nearest step. For example,
                    // 352 gives floor(359.5/15)=23, so 345, and 7.5 gives 15.
                    targetAngle = Math.Round(Math.Floor((inImgDirection + Space / 2) / Space) * Space);
                    // Wraps a full turn back to zero. For example, 353 rounds to 360 and becomes
                    // 0.
                    targetAngle = Math.Round(targetAngle % 360);
                }
                // D3 pads to three digits, so 0 gives "000" and 45 gives "045".
                ImgDirectionStr = ((int)targetAngle).ToString("D3");
            }
            string ReturnValue = Form1.InitData.Dt.InetDirectionMarkerUrl + ImgDirectionStr + ".png";
            return ReturnValue;
        }
        #region  //Staticマップ画像取得用構造人
        /// <summary>
        /// Parameters for one static map request. It is filled once from the template and then
        /// updated in place for each Map tag.
        /// </summary>
        public struct struct_StaticMapData
        {
            /// <summary>
            /// The center, marker and direction fields start as "missing" values. GetStaticMapUrl
            /// checks the marker coordinates against the same sentinel.
            /// </summary>
            public double CentLat;
            public double CentLng;
            public int Zoom;
            public int SizeWidth;
            public int SizeHeight;
            public int MapType;//1:roadmap,2:satellite,3:terrain,4:hybrid
            public string MarkerColor;//red or 0xFF0000
            public int MarkerSize;//1:tiny,2:small,3:mid,0:non
            /// <summary>
            /// The marker coordinates are set equal to the center by the Map case in
            /// SetRensaVioPhoto.
            /// </summary>
            public double MarkerLat;
            public double MarkerLng;
            public double ImgDirection;

            /// <summary>
            /// A struct constructor must assign every field. Only the map type is taken from the
            /// argument, and the constructor call passes 1 for roadmap.
            /// </summary>
            public struct_StaticMapData(int InMapType)
            {
                // The stored initIdoKeido value, converted with IdoKeido2Value, is the sentinel
                // that GetStaticMapUrl compares against.
                CentLat = class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido );
                CentLng = class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido );
                // These defaults hold whenever the template leaves out a setting or gives one that
                // does not parse.
                Zoom = 5;
                SizeWidth = 80;
                SizeHeight = 60;
                MapType = InMapType;
                MarkerColor = "red";
                MarkerSize = 3;
                MarkerLat = class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido );
                MarkerLng = class_JpgInfo.IdoKeido2Value( Form1.InitData.Dt.initIdoKeido );
                ImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
            }
        }
        #endregion
    }
}
