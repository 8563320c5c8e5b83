/*
 * Resolves file and folder paths for add-in data, mostly under the user's roaming application data
 * folder, using product and sub-product folder names from resources unless
 * ConfigAppDomain.GetValue finds an AppDomain override. The resolvers create missing folders level
 * by level and then apply a FileExistsAction to any file already at the target: keep it, delete
 * it, pick a numbered free name, or try deleting and fall back to numbering. The XML, copy, rename
 * and delete helpers route their names through these resolvers before calling
 * SerializationUtils.Serializer or File. A separate group edits Revit library path entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ValdaTo.Utilities.Properties;
using Autodesk.Revit.UI;

namespace ValdaTo.Utilities.AppDomainUtils
{
    /// <summary>
    /// Every member is static and the class keeps no state, so each call re-reads the folder
    /// environment and AppDomain overrides; a value set through ConfigAppDomain affects the next
    /// call.
    /// </summary>
    public class ApplicationData
    {
        #region REAL

        #region Methods

        /// <summary>
        /// Create a file on specific, app data folders (for specific file name).  File name can be with folders
        /// similar to : Folder1/Folder2/Filename.ext.
        /// </summary>
        /// <param name="FileName">FileName</param>
        /// <returns></returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // True maps to Delete and false to None, so with false an existing file is kept and
            // its path returned; missing folders are created in both cases.
            return GetFileName(FileName, DeleteIfExist == true ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Create a file on specific, app data folders (for specific file name).  File name can be with folders
        /// similar to : Folder1/Folder2/Filename.ext.
        /// </summary>
        /// <param name="FileName">FileName</param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same mapping as above, but the file lands directly in the product folder, without
            // the sub-product level.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist == true ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Gets the application data folder + ApplicationData_ProductD77 + ApplicationData_SubProductD77
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductD77 = Resources.ApplicationData_ProductD77;
            string ApplicationData_SubProductD77 = Resources.ApplicationData_SubProductD77;

            // Each lookup falls back to the value on its left, so the resource text is used only
            // when no AppDomain value of that name is set.
            ApplicationData_ProductD77 = ConfigAppDomain.GetValue("ApplicationData_ProductD77", ApplicationData_ProductD77);
            ApplicationData_SubProductD77 = ConfigAppDomain.GetValue("ApplicationData_SubProductD77", ApplicationData_SubProductD77);
            // This key is read last, so when it is set in the AppDomain it overrides both the
            // resource and the ApplicationData_SubProductD77 value.
            ApplicationData_SubProductD77 = ConfigAppDomain.GetValue("ApplicationData_SubProductD77_HACK", ApplicationData_SubProductD77);


            string folder = Path.Combine(ApplicationData_ProductD77, ApplicationData_SubProductD77);
            // Example: roaming folder R, product P and sub-product S give R\P\S. Nothing is
            // created on disk here.
            appDataFolder = Path.Combine(appDataFolder, folder);

            return appDataFolder;
        }

        /// <summary>
        /// Appends folderName to the product and sub-product folder and by default creates it when
        /// absent; pass false to get the path without touching the disk.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var folder = GetApplicationDataAndToolFolder();
            folder = Path.Combine(folder, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }

            return folder;
        }


        /// <summary>
        /// returns the root folder where the application data is stored
        /// </summary>
        /// <param name="productFolder"></param>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productFolder = Resources.ApplicationData_ProductD77;
            productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD77", productFolder);

            string folder = Path.Combine(productFolder, toolName);

            string fullPath = Path.Combine(appDataFolder, folder);


            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(fullPath))
            {
                InputOutputUtilities.CreateDirectory(fullPath);
            }

            return fullPath;
        }

        /// <summary>
        /// returns the root folder where the application data is stored
        /// </summary>
        /// <param name="productFolder"></param>
        /// <returns></returns>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Plain join of the roaming folder with two given names, with no resource lookup, no
            // AppDomain override and no folder creation.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }



        /// <summary>
        /// returns the folder to where user appData is stores
        /// </summary>
        public static string GetApplicationData()
        {
            // Only the product level: R\P for roaming folder R and product P, not created on disk.
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductD77 = Resources.ApplicationData_ProductD77;
            ApplicationData_ProductD77 = ConfigAppDomain.GetValue("ApplicationData_ProductD77", ApplicationData_ProductD77);
            return Path.Combine(appDataFolder, ApplicationData_ProductD77);
        }

        /// <summary>
        /// Core resolver for the product and sub-product folder; the bool overloads and the XML,
        /// copy, rename and delete helpers end up here.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductD77 = Resources.ApplicationData_ProductD77;
            string ApplicationData_SubProductD77 = Resources.ApplicationData_SubProductD77;

            ApplicationData_ProductD77 = ConfigAppDomain.GetValue("ApplicationData_ProductD77", ApplicationData_ProductD77);
            ApplicationData_SubProductD77 = ConfigAppDomain.GetValue("ApplicationData_SubProductD77", ApplicationData_SubProductD77);
            ApplicationData_SubProductD77 = ConfigAppDomain.GetValue("ApplicationData_SubProductD77_HACK", ApplicationData_SubProductD77);


            string folder = Path.Combine(ApplicationData_ProductD77, ApplicationData_SubProductD77);



            // Combining first and then splitting moves any subfolder in FileName into the folder
            // part. Example: product P, sub-product S and FileName A\b.xml give P\S\A\b.xml, so
            // fileName becomes b.xml and folder becomes P\S\A.
            string strFilePath = Path.Combine(folder, FileName);


            string fileName = Path.GetFileName(strFilePath);

            folder = Path.GetDirectoryName(strFilePath);

            string completeFolder = Path.Combine(appDataFolder, folder);

            // The folder is still relative here, so each backslash-separated level is created
            // under the roaming folder in turn, starting from the outermost.
            if (!Directory.Exists(completeFolder))
            {
                string[] strArrayFolderNames = folder.Split('\\');
                string fullPath = appDataFolder;
                foreach (string strFolderName in strArrayFolderNames)
                {
                    fullPath = Path.Combine(fullPath, strFolderName);
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                }

            }

            // Rebuilt with a literal backslash; with no existing file, or with action None, this
            // is the path returned.
            strFilePath = completeFolder + @"\" + fileName;
            if (File.Exists(strFilePath))
            {
                // None has no case, so an existing file is left alone and its path returned.
                switch (fileExistsAction)
                {
                    // Numbering starts at 1 and goes before the extension: if b.xml is taken the
                    // loop tries b1.xml, b2.xml and so on, returning the first name not on disk.
                    // Only the file part of FileName is used, so the numbered file stays in the
                    // same subfolder.
                    case FileExistsAction.AddIndex:
                        {
                            int index = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                strFilePath = Path.Combine(completeFolder, tempFileName);
                                index++;
                            } while (File.Exists(strFilePath));

                            break;
                        }

                    case FileExistsAction.Delete:
                        {
                            // Removes the existing file through InputOutputUtilities and returns
                            // the same path for the caller to write afresh.
                            InputOutputUtilities.DeleteFile(strFilePath);
                            break;
                        }

                    // Tries to free the name; if File.Delete throws, for example because the file
                    // is open elsewhere, the same numbered-name search as AddIndex picks a new
                    // file instead.
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(strFilePath);
                            }
                            catch (Exception)
                            {
                                int index = 1;
                                do
                                {
                                    string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                    strFilePath = Path.Combine(completeFolder, tempFileName);
                                    index++;
                                } while (File.Exists(strFilePath));
                            }

                            break;
                        }
                }
            }

            return strFilePath;
        }


        /// <summary>
        /// Resolves a file in the local, non-roaming application data folder with no product
        /// lookup. Only Delete is acted on; every other action returns the existing file's path
        /// unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string userLocal = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);


            string completeFolder = Path.Combine(userLocal, Folder);

            if (!Directory.Exists(completeFolder))
            {
                // Levels of Folder are created one by one under the local folder; subfolders
                // inside FileName are not created.
                string[] strArrayFolderNames = Folder.Split('\\');
                string fullPath = userLocal;
                for (int i = 0; i < strArrayFolderNames.Length; i++)
                {
                    string strFolderName = strArrayFolderNames[i];
                    fullPath += @"\" + strFolderName;
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                }

            }


            string strFilePath = Path.Combine(completeFolder, FileName);
            if (File.Exists(strFilePath))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(strFilePath);
                }
            }

            return strFilePath;
        }


        /// <summary>
        /// Folder is an absolute base supplied by the caller, with no product or sub-product
        /// lookup.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            if (!Directory.Exists(Folder))
            {
                // Creation runs only when Folder itself is missing and builds Folder plus the
                // directory part of FileName. Example: Folder C:\X and FileName Sub\a.xml create
                // C:\X\Sub; with a bare a.xml the directory part is empty and the single step
                // creates C:\X itself. When Folder already exists, subfolders in FileName are not
                // created.
                string[] strArrayFolderNames = Path.GetDirectoryName(FileName).Split('\\');
                string fullPath = Folder;
                for (int i = 0; i < strArrayFolderNames.Length; i++)
                {
                    string strFolderName = strArrayFolderNames[i];
                    fullPath += @"\" + strFolderName;
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                }

            }






            // Joined with a literal backslash; the action handling below matches GetFileName,
            // except that numbered names are placed directly in Folder even when FileName had a
            // subfolder.
            string strFilePath = Folder + @"\" + FileName;
            if (File.Exists(strFilePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.AddIndex:
                        {
                            int index = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                strFilePath = Path.Combine(Folder, tempFileName);
                                index++;
                            } while (File.Exists(strFilePath));

                            break;
                        }

                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(strFilePath);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(strFilePath);
                            }
                            catch (Exception)
                            {
                                int index = 1;
                                do
                                {
                                    string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                    strFilePath = Path.Combine(Folder, tempFileName);
                                    index++;
                                } while (File.Exists(strFilePath));
                            }

                            break;
                        }
                }
            }

            return strFilePath;
        }


        /// <summary>
        /// Returns only the product folder name, which is the resource value unless an AppDomain
        /// override is set; no path is built.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string ApplicationData_ProductD77 = Resources.ApplicationData_ProductD77;
            return ConfigAppDomain.GetValue("ApplicationData_ProductD77", ApplicationData_ProductD77);
        }

        /// <summary>
        /// When the combined folder is missing, creates each backslash-separated level of
        /// FolderName under Folder, then returns Folder joined with FolderName.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string completeFolder = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(completeFolder))
            {
                string[] strArrayFolderNames = FolderName.Split('\\');
                string fullPath = Folder;
                for (int i = 0; i < strArrayFolderNames.Length; i++)
                {
                    string strFolderName = strArrayFolderNames[i];
                    fullPath += @"\" + strFolderName;
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                }

            }

            return completeFolder;
        }


        /// <summary>
        /// Targets the product folder itself, without the sub-product level, and uses FileName as
        /// given, without the PrepareFileName step that GetFileName applies.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ProductD77 = Resources.ApplicationData_ProductD77;
            ProductD77 = ConfigAppDomain.GetValue("ApplicationData_ProductD77", ProductD77);


            string folder = Path.Combine(appDataFolder, ProductD77);

            if (!Directory.Exists(folder))
            {
                // The product name may itself contain backslashes; each level is created under the
                // roaming folder.
                string[] strArrayFolderNames = ProductD77.Split('\\');
                string fullPath = appDataFolder;
                for (int i = 0; i < strArrayFolderNames.Length; i++)
                {
                    string strFolderName = strArrayFolderNames[i];
                    fullPath += @"\" + strFolderName;
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                }

            }


            // From here on the handling matches GetFileName, with numbered names placed in the
            // product folder.
            string strFilePath = folder + @"\" + FileName;
            if (File.Exists(strFilePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.AddIndex:
                        {
                            int index = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                strFilePath = Path.Combine(folder, tempFileName);
                                index++;
                            } while (File.Exists(strFilePath));

                            break;
                        }

                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(strFilePath);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(strFilePath);
                            }
                            catch (Exception)
                            {
                                int index = 1;
                                do
                                {
                                    string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                    strFilePath = Path.Combine(folder, tempFileName);
                                    index++;
                                } while (File.Exists(strFilePath));
                            }

                            break;
                        }
                }
            }

            return strFilePath;
        }


        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Delete mode removes any previous file at the resolved path before writing, and the
            // resolver creates missing folders.
            string newFile = GetFileName(sFileName, true);
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, newFile);
        }

        /// <summary>
        /// Uses the caller's product and sub-product names directly, without resource defaults or
        /// AppDomain overrides.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string fullPath = Path.Combine(appDataFolder, folder);

            if (!Directory.Exists(fullPath))
            {
                string[] strArrayFolderNames = folder.Split('\\');
                string finalPath = appDataFolder;
                for (int i = 0; i < strArrayFolderNames.Length; i++)
                {
                    string strFolderName = strArrayFolderNames[i];
                    finalPath += @"\" + strFolderName;
                    if (!Directory.Exists(finalPath))
                    {
                        Directory.CreateDirectory(finalPath);
                    }
                }

            }

            // GetFullPath with Delete clears an old file at the target before the write; the
            // folders were created just above.
            string newFile = GetFullPath(fullPath, sFileName, FileExistsAction.Delete);

            SerializationUtils.Serializer.SerializeXml(oSerializationObject, newFile);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already removes the file and, as a side effect, creates any
            // missing folders on the way; the DeleteFile call that follows acts on the same path.
            string filePath = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(filePath);
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // With false the resolver keeps the existing file but still creates missing folders; a
            // missing file gives null rather than an exception.
            string filePath = GetFileName(sFileName, false);
            if (File.Exists(filePath))
            {
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, filePath, false, false);
            }
            else
            {
                return null;
            }
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {

            string folder = Path.Combine(productFolder, subProductFolder);

            // GetFullPath creates no folders, so this read touches the disk only for the existence
            // check.
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
            if (File.Exists(fullPath))
            {
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }
            else
            {
                return null;
            }
        }


        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            // Returns the path whether or not the file exists; None means no file is touched.
            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);

        }

        /// <summary>
        /// Applies the same FileExistsAction handling as GetFileName to folder joined with FileName
        /// by a backslash, but creates no folder, so a caller that writes must make sure folder
        /// exists.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string filePath = folder + @"\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.AddIndex:
                        {
                            int index = 1;
                            do
                            {
                                string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                filePath = Path.Combine(folder, tempFileName);
                                index++;
                            } while (File.Exists(filePath));

                            break;
                        }

                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(filePath);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (Exception)
                            {
                                int index = 1;
                                do
                                {
                                    string tempFileName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
                                    filePath = Path.Combine(folder, tempFileName);
                                    index++;
                                } while (File.Exists(filePath));
                            }

                            break;
                        }
                }
            }

            return filePath;
        }

        /// <summary>
        /// Probes by creating, writing and deleting test_Permissions.txt. Unlike the resolvers it
        /// reads product and sub-product names straight from resources, ignoring AppDomain
        /// overrides, and when that folder is missing the probe runs in the roaming folder root
        /// instead. Any exception, not only UnauthorizedAccessException, gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string folder = Path.Combine(Resources.ApplicationData_ProductD77, Resources.ApplicationData_SubProductD77);
            string fullPath = Path.Combine(appDataFolder, folder);


            string filePath = fullPath + @"\test_Permissions.txt";
            if (Directory.Exists(fullPath))
            {

                try
                {
                    // FileMode.Create overwrites a leftover probe file, so a file left by an
                    // earlier run does not cause a failure.
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fileStream))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                filePath = appDataFolder + @"\test_Permissions.txt";
                try
                {
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fileStream))
                        {
                            writer.WriteLine("sometext");
                        }
                    }

                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same probe in the given folder, but a folder that does not exist is reported as writable
        /// without any test.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string filePath = folder + @"\test_Permissions.txt";
            if (Directory.Exists(folder))
            {

                try
                {
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fileStream))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region eliminate

        /// <summary>
        /// With catchExceptions any exception, including a failed deserialization, gives null, the
        /// same as a missing file; without it the exception is thrown.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // Resolution happens inside the try, so a failure while creating folders is also
                // covered by catchExceptions.
                string filePath = GetFileName(sFileName, false);
                if (File.Exists(filePath))
                {
                    return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, filePath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserialize the file with full path, returns null if the file does not exist
        /// </summary>
        /// <param name="fullPath">fullPath</param>
        /// <returns></returns>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                // The last argument is passed through to the serializer; the other flag stays
                // false as in the other overloads.
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  Get file path in the application data folder.  File name can be with folders
        /// similar to : Folder1\Folder2\Filename.ext.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName)
        {
            // Resolves with None, so the file is untouched, but missing folders are still created.
            return GetFileName(sFileName, false);

        }

        /// <summary>
        /// Renames by copying and then deleting. The copy replaces an existing target, which stays
        /// as it was if the copy fails. Errors are swallowed: if the copy fails the old file stays,
        /// and if the delete fails both files exist.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names resolve under the product and sub-product folder with None; resolving
                // pathNew also creates its folders, so the copy's target folder exists.
                string path_old = GetFileName(pathOld, false);
                string path_new = GetFileName(pathNew, false);
                File.Copy(path_old, path_new, true);
                File.Delete(path_old);
            }
            catch (Exception)
            {

            }
        }

        ///<summary>
        ///serialize the object to the file with full path
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }


        /// <summary>
        /// returns the product and sub product folder in the application data folder
        /// </summary>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            // Same join as the serialize overload, without creating the folder or consulting
            // overrides.
            string folder = Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string fullPath = Path.Combine(appDataFolder, folder);

            return fullPath;
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Exceptions are swallowed, and File.Delete does not treat a missing file as an
                // error.
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination is resolved like GetFileName with Delete under the product and
            // sub-product folder. File.Copy runs without overwrite, so if the old file could not
            // be removed the copy throws and the method returns an empty string.
            string newFile = GetFileName(destinationFileName, true);

            try
            {
                System.IO.File.Copy(sourceFullFileName, newFile);
                return newFile;

            }
            catch
            { }

            return string.Empty;
        }
        #endregion

        #region Library Paths

        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Clears old entries for displayName under the plain, T4B and T4R keys first; the path
            // is then stored under T4B plus displayName. Example: displayName Lib and path C:\Lib
            // end with the single entry T4B Lib mapped to C:\Lib.
            RemoveFromLibraryPath(application, displayName);

            // Read again after the removal so the dictionary reflects what RemoveFromLibraryPath
            // saved.
            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;

            foreach (KeyValuePair<string, string> libraryPathEntry in libraryPaths)
            {
                // A matching key can still be present only if the removal above failed, since its
                // errors are swallowed; an equal value leaves the settings unwritten.
                if (libraryPathEntry.Key.Equals(displayName))
                {
                    if (!libraryPathEntry.Value.Equals(libraryPath))
                    {
                        libraryPaths.Remove(libraryPathEntry.Key);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }

                    // Returning right after changing the dictionary ends the foreach, which could
                    // not continue over a modified collection.
                    return;
                }
            }

            // For a new entry the whole dictionary is written back through SetLibraryPaths.
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes up to three keys, the bare name and its T4B and T4R prefixed forms, and saves
        /// only if at least one was found; all errors are swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
                string prefixedName = "T4B " + displayName;
                bool changed = false;

                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    changed = true;
                }

                if (libraryPaths.ContainsKey(prefixedName))
                {
                    libraryPaths.Remove(prefixedName);
                    changed = true;
                }

                prefixedName = "T4R " + displayName;
                if (libraryPaths.ContainsKey(prefixedName))
                {
                    libraryPaths.Remove(prefixedName);
                    changed = true;
                }

                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch
            { }
        }

        #endregion

        #endregion

        /// <summary>
        /// Numeric values are fixed explicitly; None keeps an existing file untouched.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0,
            Delete = 1,
            DeleteOrAddIndex = 2,
            AddIndex = 3,
        }

    }
}
