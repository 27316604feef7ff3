/*
 * Runs a web file manager over folders inside the site, mapping each virtual path through the
 * current HTTP request. GetAllContent lists one folder as a DataTable, taking each file's icon and
 * editor or viewer links from the extension record that Extension.GetByExt returns. CopyOrMove and
 * Delete take a table of selected names with ObjectType names and act on each row. The create
 * methods write a new file, filling text templates from ~/System/FormTemplates where asked. The
 * create, copy, move and delete methods pass every user-supplied name through CombineInside, which
 * throws if the name resolves outside its base folder.
 */
namespace TelroMex.Business.Logic
{
    using TelroMex.Business.Manager;
    using TelroMex.Business.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web;

    public class FileManager
    {
        /// <summary>
        /// Chooses whether CopyOrMove copies or moves each selected object.
        /// </summary>
        public enum ActionToDo
        {
            Copy,
            Move
        }

        /// <summary>
        /// The member names are stored as text in the listing's Type column and compared as text in
        /// CopyOrMove and Delete, so renaming a member changes what those methods recognise.
        /// </summary>
        public enum ObjectType
        {
            DirectoryInfo,
            FileInfo
        }

        /// <summary>
        /// Maps the virtual path against the current request and returns the whole file as a
        /// string, so it needs a live HttpContext.
        /// </summary>
        public static string ReadFileSource(string VirPath)
        {
            StreamReader reader = new StreamReader(HttpContext.Current.Server.MapPath(VirPath));
            string source = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();

            return source;
        }

        /// <summary>
        /// Replaces any existing content of the file with Source, and creates the file if it is
        /// absent.
        /// </summary>
        public static void WriteFileSource(string VirPath, string Source)
        {
            StreamWriter writer = new StreamWriter(HttpContext.Current.Server.MapPath(VirPath));
            writer.Write(Source);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Builds the listing table for one folder: eleven columns, then a row for each subfolder,
        /// then a row for each file whose extension is known and not hidden. Id numbers the added
        /// rows consecutively from 1.
        /// </summary>
        public static DataTable GetAllContent(string _VirPath)
        {
            string _path = HttpContext.Current.Server.MapPath(_VirPath);

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "Id";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "IconPath";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "Name";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "FullName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "Extension";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "Type";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            // The column name is spelled this way on purpose here; readers of the table must use
            // the same spelling.
            dc.ColumnName = "Lenght";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Boolean");
            dc.ColumnName = "ViewAsPage";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "ViewAsPagePath";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Boolean");
            dc.ColumnName = "ViewAsCode";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "ViewAsCodePath";
            dt.Columns.Add(dc);

            DataRow dr;
            // Only incremented when a row is actually added, so skipped files leave no gap in Id.
            int ItemNr = 1;

            // If the path names an existing file, no rows are added and the table comes back with
            // columns only. If it names nothing at all, Directory.GetDirectories throws
            // DirectoryNotFoundException.
            if (!(new FileInfo(_path)).Exists)
            {
                foreach (string File in Directory.GetDirectories(_path))
                {
                    DirectoryInfo _directory = new DirectoryInfo(File);

                    if ((_directory.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        dr = dt.NewRow();
                        dr["Id"] = ItemNr;
                        // Folders get a fixed icon and no size, extension or view links.
                        dr["IconPath"] = "~/System/Design/ico/Common/folder.gif";
                        dr["Name"] = _directory.Name;
                        dr["FullName"] = _directory.FullName;
                        dr["Extension"] = "";
                        dr["Type"] = ObjectType.DirectoryInfo.ToString();
                        dr["Lenght"] = "";
                        dr["ViewAsPage"] = false;
                        dr["ViewAsPagePath"] = "";
                        dr["ViewAsCode"] = false;
                        dr["ViewAsCodePath"] = "";
                        dt.Rows.Add(dr);
                        ItemNr++;
                    }
                }

                foreach (string File in Directory.GetFiles(_path))
                {
                    FileInfo _File = new FileInfo(File);
                    // FileInfo.Extension includes the dot, so ".aspx" becomes "aspx" and a file
                    // without an extension gives "" for the lookup.
                    string _FileExt = _File.Extension.Length > 0 ? _File.Extension.Substring(1) : "";

                    dr = dt.NewRow();
                    dr["Id"] = ItemNr;
                    dr["Name"] = _File.Name;
                    dr["FullName"] = _File.FullName;
                    dr["Extension"] = _FileExt;
                    dr["Type"] = ObjectType.FileInfo.ToString();
                    // Size is formatted with group separators in the current culture, for example
                    // 12345 bytes as "12,345 b" under en-US.
                    dr["Lenght"] = _File.Length.ToString("N0") + " b";

                    // A file whose extension has no record is left out entirely; its row is built
                    // but never added.
                    TelroMex.Business.Model.Extension extension = TelroMex.Business.Manager.Extension.GetByExt(_FileExt);

                    if (extension != null)
                    {
                        dr["IconPath"] = extension.SmallIconUrl;

                        bool ViewAsPage = false;
                        string ViewAsPagePath = "";
                        bool ViewAsCode = false;
                        string ViewAsCodePath = "";

                        string appPath = HttpContext.Current.Request.ApplicationPath;
                        // For an application at the site root ApplicationPath is "/", so it is
                        // blanked to avoid producing "//System/..." in the editor URL.
                        if (appPath == "/") appPath = "";

                        // master files get only a code-editor link, aspx files get a code-editor
                        // link and a page link, and any other extension gets a code-editor link
                        // only when AllowCreate is set.
                        if (extension.Ext == "master")
                        {
                            ViewAsCode = true;
                            // The value is a JavaScript statement that opens the code editor in a
                            // fixed-size popup, passing the file's virtual path as FilePath
                            // without encoding.
                            ViewAsCodePath = "window.open ('" + appPath + "/System/Controls/Common/CodeEditor.aspx?FilePath=" + _VirPath + "/" + _File.Name + "','CodeEditor','location=0,status=1,scrollbars=1,width=1200,height=750,toolbar=0,menubar=0,directories=0,resizable=0');";
                        }
                        else if (extension.Ext == "aspx")
                        {
                            ViewAsCode = true;
                            ViewAsCodePath = "window.open ('" + appPath + "/System/Controls/Common/CodeEditor.aspx?FilePath=" + _VirPath + "/" + _File.Name + "','CodeEditor','location=0,status=1,scrollbars=1,width=1200,height=750,toolbar=0,menubar=0,directories=0,resizable=0');";
                            ViewAsPage = true;
                            ViewAsPagePath = _VirPath + "/" + _File.Name;
                        }
                        else if (extension.AllowCreate)
                        {
                            ViewAsCode = true;
                            ViewAsCodePath = "window.open ('" + appPath + "/System/Controls/Common/CodeEditor.aspx?FilePath=" + _VirPath + "/" + _File.Name + "','CodeEditor','location=0,status=1,scrollbars=1,width=1200,height=750,toolbar=0,menubar=0,directories=0,resizable=0');";
                        }

                        dr["ViewAsPage"] = ViewAsPage;
                        dr["ViewAsPagePath"] = ViewAsPagePath;
                        dr["ViewAsCode"] = ViewAsCode;
                        dr["ViewAsCodePath"] = ViewAsCodePath;

                        // Hidden extensions are dropped after their row has been filled, and they
                        // do not consume an Id.
                        if (!extension.Hidden)
                        {
                            dt.Rows.Add(dr);
                            ItemNr++;
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Uses the path as given, without mapping it. A folder wins over a file, and the result is
        /// DirectoryInfo also when neither exists.
        /// </summary>
        public static ObjectType GetObjectType(string _Path)
        {
            ObjectType _ObjectType = ObjectType.DirectoryInfo;

            if ((new DirectoryInfo(_Path)).Exists) _ObjectType = ObjectType.DirectoryInfo;
            else if ((new FileInfo(_Path)).Exists) _ObjectType = ObjectType.FileInfo;

            return _ObjectType;
        }

        /// <summary>
        /// Keeps everything before the last slash and puts "~" back in front, so "~/a/b/c.aspx"
        /// gives LastIndexOf 5, Substring(1, 4) = "/a/b" and the result "~/a/b". A path without any
        /// slash makes the length -2 and throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetParentPath(string SourcePath)
        {
            return "~" + SourcePath.Substring(1, SourcePath.LastIndexOf("/") - 1);
        }

        /// <summary>
        /// Returns the full path of name inside basePath, or throws ArgumentException when the
        /// normalised result lies outside it, for example with a name containing "..".
        /// </summary>
        private static string CombineInside(string basePath, string name)
        {
            // A separator is appended to the normalised base so that a sibling such as "docs2"
            // does not pass the prefix test for "docs". The comparison ignores case, as Windows
            // paths do.
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(basePath + "\\" + name);
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The name refers to a location outside of the folder.", "name");
            return full;
        }

        /// <summary>
        /// Эта функция принимает HTML код со страницы и возвращает string список, все id из определенных микроконтролов
        /// </summary>
        static List<string> GetObjectsId(string ContentSource, string ObjectToFind)
        {
            // Both texts are lowercased before searching, so every id returned is in lower case,
            // and "MainContent" comes back as "maincontent".
            string SourceCode = ContentSource.ToLower();
            string Obj = ObjectToFind.ToLower();
            List<string> Id = new List<string>();

            // Splitting gives one more piece than there are occurrences, so the loop runs once per
            // occurrence plus one more time. On that last pass IndexOf returns -1 and nothing is
            // added.
            string[] tmp = SourceCode.Split(new string[] { Obj }, StringSplitOptions.None);
            for (int nr = 0; nr < tmp.Length; nr++)
            {
                // Each pass finds the next tag in what remains of the source. After the tag, it
                // takes the first following "id", skips to just past the next quote and reads up
                // to the closing quote. For example, ' id="main" runat="server"' yields "main".
                int i = SourceCode.IndexOf(Obj);
                if (i > 0)
                {
                    SourceCode = SourceCode.Substring(i + Obj.Length);
                    int a = SourceCode.IndexOf("id");
                    SourceCode = SourceCode.Substring(a);
                    int b = SourceCode.IndexOf("\"") + 1;
                    SourceCode = SourceCode.Substring(b);
                    Id.Add(SourceCode.Substring(0, SourceCode.IndexOf("\"")));
                }
            }

            return Id;
        }

        /// <summary>
        /// Sets Message to "Directory already exists" or "Directory successfully created". If the
        /// source folder does not exist, Message is "". CombineInside runs before that check, so a
        /// name that escapes the folder throws in either case.
        /// </summary>
        public static void CreateNewFolder(string VirSourcePath, string FolderName, out string Message)
        {
            string SourcePath = HttpContext.Current.Server.MapPath(VirSourcePath);
            string _Message = "";

            DirectoryInfo SourceDir = new DirectoryInfo(SourcePath);
            DirectoryInfo _FolderName = new DirectoryInfo(CombineInside(SourcePath, FolderName));
            if (SourceDir.Exists)
            {
                if (_FolderName.Exists)
                    _Message = "Directory already exists";
                else
                {
                    // The subfolder is created from the raw FolderName, which CombineInside has
                    // already checked to stay inside SourcePath.
                    SourceDir.CreateSubdirectory(FolderName);
                    _Message = "Directory successfully created";
                }
            }

            Message = _Message;
        }

        /// <summary>
        /// Creates an empty file named FileName.FileExt in the mapped folder unless it already
        /// exists. Message reports which case happened.
        /// </summary>
        public static void CreateNewTextFile(string TargetPath, string FileName, string FileExt, out string Message)
        {
            string _message = "";
            FileInfo _newFile = new FileInfo(CombineInside(HttpContext.Current.Server.MapPath(TargetPath), FileName + "." + FileExt));
            if (_newFile.Exists)
                _message = "File already exists";
            else
            {
                // Create returns an open stream; closing it at once leaves a zero-length file and
                // releases the handle.
                FileStream newFileStream = _newFile.Create();
                newFileStream.Close();
                _message = "File successfully created";
            }

            Message = _message;
        }

        /// <summary>
        /// Creates the file as a copy of the template that its extension names (TemplateUrl).
        /// </summary>
        public static void CreateNewTemplateFile(string TargetPath, string FileName, string FileExt, out string Message)
        {
            string _message = "";
            FileInfo _newFile = new FileInfo(CombineInside(HttpContext.Current.Server.MapPath(TargetPath), FileName + "." + FileExt));
            if (_newFile.Exists)
                _message = "File already exists";
            else
            {
                // The extension record's TemplateUrl is a virtual path; the template file found
                // there is copied byte for byte to the new name.
                TelroMex.Business.Model.Extension extension = TelroMex.Business.Manager.Extension.GetByExt(FileExt);
                File.Copy(HttpContext.Current.Server.MapPath(extension.TemplateUrl), _newFile.FullName);
                _message = "File successfully created";
            }

            Message = _message;
        }

        /// <summary>
        /// Writes a new master page. Without UseMasterPage it fills master.txt's placeholders from
        /// the flags and always adds the catalog, editor, editor-bar and meta-tag controls. With
        /// UseMasterPage it builds a nested master from master_WithMaster.txt and MasterPagePath.
        /// </summary>
        public static void CreateNewFormAsMaster(string TargetPath, string FileName, string FileExt, bool UseMasterPage, bool UseWebPartZone, bool UseNavigation, string MasterPagePath, out string Message)
        {
            string _message = "";
            string formSource = "";
            FileInfo _newFile = new FileInfo(CombineInside(HttpContext.Current.Server.MapPath(TargetPath), FileName + "." + FileExt));
            if (_newFile.Exists)
                _message = "File already exists";
            else
            {
                if (!UseMasterPage)
                {
                    StreamReader readTemplate = new StreamReader(HttpContext.Current.Server.MapPath("~/System/FormTemplates/master.txt"));
                    formSource = readTemplate.ReadToEnd();
                    readTemplate.Close();

                    // Each [_Name] marker is replaced by markup or by "" so that no marker is left
                    // in the generated file.
                    if (UseWebPartZone)
                        formSource = formSource.Replace("[_WebPartZone]", "<asp:WebPartZone ID=\"wpz\" HeaderText=\"Main\" runat=\"server\"></asp:WebPartZone>");
                    else formSource = formSource.Replace("[_WebPartZone]", "");

                    if (UseNavigation)
                    {
                        formSource = formSource.Replace("[_RegisterNavigation]", "<%@ Register Assembly=\"TelroMex.WebParts\" Namespace=\"TelroMex.WebParts.Navigation\" TagPrefix=\"uccwpNavigation\" %>");
                        formSource = formSource.Replace("[_Navigation]", "<uccwpNavigation:MenuWP ID=\"TopNavWP\" runat=\"server\" MaximumDynamicDisplayLevels=\"5\" Orientation=\"Horizontal\" CssClass=\"custom_TopNavWP\" />");
                    }
                    else
                    {
                        formSource = formSource.Replace("[_RegisterNavigation]", "");
                        formSource = formSource.Replace("[_Navigation]", "");
                    }

                    formSource = formSource.Replace("[_RegisterCatalogZone]", "<%@ Register Src=\"~/System/Controls/Common/CatalogZone.ascx\" TagName=\"CatalogZone\" TagPrefix=\"ucc\" %>");
                    formSource = formSource.Replace("[_CatalogZone]", "<ucc:CatalogZone ID=\"CatalogZone\" runat=\"server\" />");
                    formSource = formSource.Replace("[_RegisterEditorZone]", "<%@ Register Src=\"~/System/Controls/Common/EditorZone.ascx\" TagName=\"EditorZone\" TagPrefix=\"ucc\" %>");
                    formSource = formSource.Replace("[_EditorZone]", "<ucc:EditorZone ID=\"EditorZone\" runat=\"server\" />");
                    formSource = formSource.Replace("[_RegisterEditorBar]", "<%@ Register Src=\"~/System/Controls/Common/EditorBar.ascx\" TagName=\"EditorBar\" TagPrefix=\"ucc\" %>");
                    formSource = formSource.Replace("[_EditorBar]", "<ucc:EditorBar ID=\"EditorBar\" runat=\"server\" />");
                    formSource = formSource.Replace("[_RegisterMetaTag]", "<%@ Register Src=\"~/System/Controls/Common/MetaTag.ascx\" TagName=\"MetaTag\" TagPrefix=\"ucc\" %>");
                    formSource = formSource.Replace("[_MetaTag]", "<ucc:MetaTag ID=\"MetaTag\" runat=\"server\" />");

                    // The file is first created empty and closed, and the StreamWriter then writes
                    // the filled template over it.
                    FileStream newFileStream = _newFile.Create();
                    newFileStream.Close();

                    StreamWriter writeFile = new StreamWriter(_newFile.FullName);
                    writeFile.Write(formSource);
                    writeFile.Flush();
                    writeFile.Close();

                    _message = "MasterPage successfully created";
                }
                else
                {
                    StreamReader readTemplate = new StreamReader(HttpContext.Current.Server.MapPath("~/System/FormTemplates/master_WithMaster.txt"));
                    formSource = readTemplate.ReadToEnd();
                    readTemplate.Close();

                    StreamReader readMaster = new StreamReader(HttpContext.Current.Server.MapPath(MasterPagePath));
                    string master = readMaster.ReadToEnd();
                    readMaster.Close();

                    // One empty Content block is generated for each ContentPlaceHolder id found in
                    // the parent master. For id "main" this gives ID="c_main" with
                    // ContentPlaceHolderID="main".
                    List<string> ContentIds = GetObjectsId(master, "<asp:ContentPlaceHolder");
                    string Content = "";
                    for (int nr = 0; nr < ContentIds.Count; nr++)
                    {
                        Content += "<asp:Content ID=\"c_" + ContentIds[nr] + "\" ContentPlaceHolderID=\"" + ContentIds[nr] + "\" Runat=\"Server\">\r\n</asp:Content>\r\n";
                    }

                    formSource = formSource.Replace("[_MasterPagePath]", MasterPagePath);
                    formSource = formSource.Replace("[_Content]", Content);
                    // The nested master gets no editor bar: its markers are replaced with nothing.
                    formSource = formSource.Replace("[_RegisterEditorBar]", "");
                    formSource = formSource.Replace("[_EditorBar]", "");

                    FileStream newFileStream = _newFile.Create();
                    newFileStream.Close();

                    StreamWriter writeFile = new StreamWriter(_newFile.FullName);
                    writeFile.Write(formSource);
                    writeFile.Flush();
                    writeFile.Close();

                    _message = "MasterPage successfully created";
                }
            }

            Message = _message;
        }

        /// <summary>
        /// Writes a new page from aspx.txt, or from aspx_WithMaster.txt plus the chosen master
        /// page. [_PageTitle] is filled in both cases.
        /// </summary>
        public static void CreateNewFormAsPage(string TargetPath, string FileName, string FileExt, string PageTitle, bool UseMasterPage, string MasterPagePath, out string Message)
        {
            string _message = "";
            string formSource = "";
            FileInfo _newFile = new FileInfo(CombineInside(HttpContext.Current.Server.MapPath(TargetPath), FileName + "." + FileExt));
            if (_newFile.Exists)
                _message = "File already exists";
            else
            {
                if (!UseMasterPage)
                {
                    StreamReader readTemplate = new StreamReader(HttpContext.Current.Server.MapPath("~/System/FormTemplates/aspx.txt"));
                    formSource = readTemplate.ReadToEnd();
                    readTemplate.Close();

                    formSource = formSource.Replace("[_PageTitle]", PageTitle);

                    FileStream newFileStream = _newFile.Create();
                    newFileStream.Close();

                    StreamWriter writeFile = new StreamWriter(_newFile.FullName);
                    writeFile.Write(formSource);
                    writeFile.Flush();
                    writeFile.Close();

                    _message = "Page successfully created";
                }
                else
                {
                    StreamReader readTemplate = new StreamReader(HttpContext.Current.Server.MapPath("~/System/FormTemplates/aspx_WithMaster.txt"));
                    formSource = readTemplate.ReadToEnd();
                    readTemplate.Close();

                    StreamReader readMaster = new StreamReader(HttpContext.Current.Server.MapPath(MasterPagePath));
                    string master = readMaster.ReadToEnd();
                    readMaster.Close();

                    List<string> ContentIds = GetObjectsId(master, "<asp:ContentPlaceHolder");
                    string Content = "";
                    for (int nr = 0; nr < ContentIds.Count; nr++)
                    {
                        // Same placeholder scan as for nested masters, but the generated Content
                        // IDs are prefixed "Content_", for example "Content_main".
                        Content += "<asp:Content ID=\"Content_" + ContentIds[nr] + "\" ContentPlaceHolderID=\"" + ContentIds[nr] + "\" Runat=\"Server\">\r\n</asp:Content>\r\n";
                    }

                    formSource = formSource.Replace("[_PageTitle]", PageTitle);
                    formSource = formSource.Replace("[_MasterPagePath]", MasterPagePath);
                    formSource = formSource.Replace("[_Content]", Content);

                    FileStream newFileStream = _newFile.Create();
                    newFileStream.Close();

                    StreamWriter writeFile = new StreamWriter(_newFile.FullName);
                    writeFile.Write(formSource);
                    writeFile.Flush();
                    writeFile.Close();

                    _message = "Page successfully created";
                }
            }

            Message = _message;
        }

        /// <summary>
        /// Objects must hold the object name in column 0 and an ObjectType name in column 1.
        /// ActionLog gets one row per input row with Status, FileName and Message. ActionDone is
        /// the percentage of rows that succeeded.
        /// </summary>
        public static void CopyOrMove(DataTable Objects, ActionToDo Action, string SourcePath, string TargetPath, bool OverwriteObjects, out DataTable ActionLog, out double ActionDone)
        {
            string _SourcePath = HttpContext.Current.Server.MapPath(SourcePath);
            string _TargetPath = HttpContext.Current.Server.MapPath(TargetPath);
            int objectsNr = Objects.Rows.Count;
            int nrOfCopedObject = 0;

            DataTable _ActionLog = new DataTable();
            DataColumn _DataColumn = new DataColumn();
            _DataColumn.DataType = Type.GetType("System.Boolean");
            _DataColumn.ColumnName = "Status";
            _ActionLog.Columns.Add(_DataColumn);

            _DataColumn = new DataColumn();
            _DataColumn.DataType = Type.GetType("System.String");
            _DataColumn.ColumnName = "FileName";
            _ActionLog.Columns.Add(_DataColumn);

            _DataColumn = new DataColumn();
            _DataColumn.DataType = Type.GetType("System.String");
            _DataColumn.ColumnName = "Message";
            _ActionLog.Columns.Add(_DataColumn);

            DataRow newRow;

            for (int nr = 0; nr < objectsNr; nr++)
            {
                bool ActionStatus = false;
                string ActionMessage = "";

                DataRow rData = Objects.Rows[nr];
                // Rows whose type text matches neither ObjectType name fall through both branches
                // and are logged with Status false and an empty Message.
                if (rData.ItemArray[1].ToString() == ObjectType.DirectoryInfo.ToString())
                {
                    DirectoryInfo sourceDirInfo = new DirectoryInfo(CombineInside(_SourcePath, rData.ItemArray[0].ToString()));
                    DirectoryInfo targetDirInfo = new DirectoryInfo(CombineInside(_TargetPath, rData.ItemArray[0].ToString()));

                    if (targetDirInfo.Exists)
                    {
                        if (OverwriteObjects)
                        {
                            // With overwrite on, the existing target folder and everything in it
                            // is removed first. This lets MoveFolderWithContent, which does
                            // nothing when the target exists, perform the move.
                            targetDirInfo.Delete(true);

                            if (Action == ActionToDo.Copy)
                                CopyFolderWithContent(sourceDirInfo, targetDirInfo);
                            else if (Action == ActionToDo.Move)
                                MoveFolderWithContent(sourceDirInfo, targetDirInfo);
                            ActionMessage = "Directory successfully overwrited";
                            ActionStatus = true;
                            nrOfCopedObject++;
                        }
                        else
                        {
                            ActionMessage = "Directory already exists";
                            ActionStatus = false;
                        }
                    }
                    else
                    {
                        if (Action == ActionToDo.Copy)
                        {
                            CopyFolderWithContent(sourceDirInfo, targetDirInfo);
                            ActionMessage = "Directory successfully copied";
                        }
                        else if (Action == ActionToDo.Move)
                        {
                            MoveFolderWithContent(sourceDirInfo, targetDirInfo);
                            ActionMessage = "Directory successfully moved";
                        }
                        ActionStatus = true;
                        nrOfCopedObject++;
                    }
                }
                else if (rData.ItemArray[1].ToString() == ObjectType.FileInfo.ToString())
                {
                    FileInfo fileInfo = new FileInfo(CombineInside(_SourcePath, rData.ItemArray[0].ToString()));
                    FileInfo targetFileInfo = new FileInfo(CombineInside(_TargetPath, rData.ItemArray[0].ToString()));

                    if (targetFileInfo.Exists)
                    {
                        if (OverwriteObjects)
                        {
                            // CopyTo can overwrite in place because OverwriteObjects is true here.
                            if (Action == ActionToDo.Copy)
                                fileInfo.CopyTo(targetFileInfo.FullName, OverwriteObjects);
                            else if (Action == ActionToDo.Move)
                            {
                                // MoveTo will not replace an existing file, so the target is
                                // deleted before the move.
                                targetFileInfo.Delete();
                                fileInfo.MoveTo(targetFileInfo.FullName);
                            }

                            ActionMessage = "File successfully overwrited";
                            ActionStatus = true;
                            nrOfCopedObject++;
                        }
                        else
                        {
                            ActionMessage = "File already exists";
                            ActionStatus = false;
                        }
                    }
                    else
                    {
                        if (Action == ActionToDo.Copy)
                        {
                            // The target is known to be absent here, so the overwrite flag has no
                            // effect.
                            fileInfo.CopyTo(targetFileInfo.FullName, OverwriteObjects);
                            ActionMessage = "File successfully copied";
                        }
                        else if (Action == ActionToDo.Move)
                        {
                            fileInfo.MoveTo(targetFileInfo.FullName);
                            ActionMessage = "File successfully moved";
                        }
                        ActionStatus = true;
                        nrOfCopedObject++;
                    }
                }

                newRow = _ActionLog.NewRow();
                newRow["Status"] = ActionStatus;
                newRow["FileName"] = rData.ItemArray[0].ToString();
                newRow["Message"] = ActionMessage;
                _ActionLog.Rows.Add(newRow);
            }

            // For example, 4 rows with 3 successes give 100 / 4 * 3 = 75. An empty table gives 0
            // rather than dividing by zero.
            ActionDone = objectsNr == 0 ? 0 : Convert.ToDouble(100) / Convert.ToDouble(objectsNr) * Convert.ToDouble(nrOfCopedObject);
            ActionLog = _ActionLog;
        }

        /// <summary>
        /// Collects the source folder and all its descendants breadth first, keeping every file on
        /// the way. It recreates each folder under the target and then copies each file,
        /// overwriting existing ones. Target content that is not in the source is kept.
        /// </summary>
        public static void CopyFolderWithContent(DirectoryInfo _DirectorySource, DirectoryInfo _DirectoryTarget)
        {
            int count = 0;
            List<DirectoryInfo> subDirectories = new List<DirectoryInfo>();
            List<FileInfo> files = new List<FileInfo>();

            subDirectories.Add(_DirectorySource);

            // The list grows while it is walked, so the index loop keeps going until every folder
            // found has had its own children scanned.
            while (count < subDirectories.Count)
            {
                foreach (DirectoryInfo subDir in subDirectories[count].GetDirectories())
                {
                    subDirectories.Add(subDir);
                }
                foreach (FileInfo file in subDirectories[count].GetFiles())
                {
                    files.Add(file);
                }
                count++;
            }

            foreach (DirectoryInfo dir in subDirectories)
            {
                if (dir.Exists)
                {
                    // The relative part is the folder's full path with the source prefix cut off.
                    // It is empty for the source itself, so the target root is created first.
                    string pathToCheck = _DirectoryTarget.FullName + "\\" + dir.FullName.Remove(0, _DirectorySource.FullName.Length);

                    if (!Directory.Exists(pathToCheck))
                    {
                        Directory.CreateDirectory(pathToCheck);
                    }
                }
            }

            foreach (FileInfo file in files)
            {
                if (file.Exists)
                {
                    string pathToCheck = _DirectoryTarget.FullName + "\\" + file.FullName.Remove(0, _DirectorySource.FullName.Length);

                    file.CopyTo(pathToCheck, true);
                }
            }
        }

        /// <summary>
        /// Moves the whole folder in one call, but only when the target does not exist; otherwise
        /// nothing happens and no error is raised.
        /// </summary>
        public static void MoveFolderWithContent(DirectoryInfo _DirectorySource, DirectoryInfo _DirectoryTarget)
        {
            if (!Directory.Exists(_DirectoryTarget.FullName))
            {
                _DirectorySource.MoveTo(_DirectoryTarget.FullName);
            }
        }

        /// <summary>
        /// Deletes each row's file or folder under the mapped SourcePath, reading the name from
        /// column 0 and the ObjectType name from column 1. Rows of any other type are ignored.
        /// </summary>
        public static void Delete(DataTable Objects, string SourcePath)
        {
            string _SourcePath = HttpContext.Current.Server.MapPath(SourcePath);

            for (int nr = 0; nr < Objects.Rows.Count; nr++)
            {
                DataRow rData = Objects.Rows[nr];

                if (rData.ItemArray[1].ToString() == ObjectType.DirectoryInfo.ToString())
                {
                    DirectoryInfo sourceDir = new DirectoryInfo(CombineInside(_SourcePath, rData.ItemArray[0].ToString()));

                    int count = 0;
                    List<DirectoryInfo> subDirectories = new List<DirectoryInfo>();
                    List<FileInfo> files = new List<FileInfo>();
                    subDirectories.Add(sourceDir);

                    while (count < subDirectories.Count)
                    {
                        foreach (DirectoryInfo subDir in subDirectories[count].GetDirectories())
                        {
                            subDirectories.Add(subDir);
                        }
                        foreach (FileInfo file in subDirectories[count].GetFiles())
                        {
                            files.Add(file);
                        }
                        count++;
                    }

                    // Files are deleted last-found first, before any folder is touched.
                    for (int j = 0; j < files.Count; j++)
                    {
                        FileInfo file = files[files.Count - j - 1];
                        if (file.Exists)
                        {
                            file.Delete();
                        }
                    }

                    // Walking the breadth-first list backwards visits children before their
                    // parents.
                    for (int j = 0; j < subDirectories.Count; j++)
                    {
                        DirectoryInfo dir = subDirectories[subDirectories.Count - j - 1];

                        if (dir.Exists)
                        {
                            try
                            {
                                // A recursive delete is tried first, then a plain delete. Any
                                // failure in either is swallowed, so a folder that cannot be
                                // removed is left in place silently.
                                dir.Delete(true);
                            }
                            catch { }

                            try
                            {
                                dir.Delete();
                            }
                            catch { }
                        }
                    }
                }
                else if (rData.ItemArray[1].ToString() == ObjectType.FileInfo.ToString())
                {
                    FileInfo sourceFile = new FileInfo(CombineInside(_SourcePath, rData.ItemArray[0].ToString()));
                    // Unlike folders, a failure deleting a file is not caught and ends the whole
                    // loop.
                    sourceFile.Delete();
                }
            }
        }
    }
}
