/*
 * Caches dashboard widget types and their library assemblies for a host application reached
 * through a static API class, and adds helpers for widget options and persisted widget state. A
 * private singleton WidgetManager pulls registered widget ids and library names from the host,
 * loads the DLLs from the executable's folder, and indexes the concrete Widget subclasses marked
 * final. Installing goes through the host and then adds cache entries; uninstalling goes through
 * the host and then empties every cache, so that later lookups reload from the host.
 * WidgetOptionsAPI wraps prefixed option reads and writes with a per-instance cache,
 * WidgetSerializer moves a widget's serialized bytes to and from a SQL row, and
 * WidgetThreadSafeAttribute is the marker IsWidgetThreadSafe reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Drawing;
using DotNetPluginCommon;
using System.ComponentModel;
using System.Windows.Forms;
using TELRANIX.Attributes;
using System.IO;

namespace TELRANIX
{
    #region WidgetManager

    /// <summary>
    /// Every piece of state hangs off _Instance, and the static members forward to it. No member
    /// synchronizes access to the dictionaries.
    /// </summary>
    internal class WidgetManager
    {
        /// <summary>
        /// The one instance, created at type initialization; the constructor is private.
        /// </summary>
        static WidgetManager _Instance = new WidgetManager();
        /// <summary>
        /// Read once from the host's Latin-mode flag: code page 1252 in Latin mode, otherwise 1256.
        /// It decodes the converter output in DRY_InstallWidget.
        /// </summary>
        static int _CodePage = LanlafenAPI.IsLanlafenInLatinMode() ? 1252 : 1256;

        /// <summary>
        /// Resolved widgets by host id, filled by LoadWidget on demand and by InstallWidget after a
        /// successful install.
        /// </summary>
        Dictionary<int, Type> _Widgets;
        /// <summary>
        /// Loaded assemblies keyed by lower-cased bare file name; a key's presence is what counts
        /// as installed.
        /// </summary>
        Dictionary<string, Assembly> _Libraries;
        /// <summary>
        /// The final Widget subclasses found in each loaded assembly, computed once when the
        /// library is loaded.
        /// </summary>
        Dictionary<Assembly, Type[]> _LibraryWidgets;
        /// <summary>
        /// Library file name for each resolved widget type, read by GetWidgetLibrary.
        /// </summary>
        Dictionary<Type, string> _WidgetLibs;
        /// <summary>
        /// Kept for the subclass tests against the base Widget type.
        /// </summary>
        Type _WidgetType = typeof(Widget);

        private WidgetManager()
        {
            _Widgets = new Dictionary<int, Type>();
            _Libraries = new Dictionary<string, Assembly>();
            _LibraryWidgets = new Dictionary<Assembly, Type[]>();
            _WidgetLibs = new Dictionary<Type, string>();
        }

        /// <summary>
        /// Brings the cache up to date with everything the host has registered. Repeated calls are
        /// cheap, because cached widgets and libraries are skipped.
        /// </summary>
        public static void MakeSureAllWidgetsAreLoaded()
        {
            _Instance.LoadAllWidgets();
        }

        private void LoadAllWidgets()
        {
            // The count sizes the array that the following call fills with ids; zero skips the
            // loop entirely.
            int WidgetsCount = LanlafenAPI.Dashboard_GetRegisteredWidgetsCount();
            int[] WidgetIds = new int[WidgetsCount];
            
            LanlafenAPI.Dashboard_GetRegisteredWidgets(WidgetIds);

            // Loading a widget also loads its library as a side effect.
            foreach (int WidgetId in WidgetIds)
            {
                LoadWidget(WidgetId);
            }

            // Registered libraries are loaded too, so that libraries without registered widgets
            // still show up in _Libraries.
            int LibrariesCount = LanlafenAPI.Dashboard_GetRegisteredLibrariesCount();
            int[] LibraryIds = new int[LibrariesCount];

            LanlafenAPI.Dashboard_GetRegisteredLibraries(LibraryIds);

            foreach (int LibraryId in LibraryIds)
            {
                // Buffer of 255 characters for the host to write into.
                StringBuilder LibFileName = new StringBuilder(255);
                LanlafenAPI.Dashboard_GetLibFileName(LibraryId, LibFileName);

                string sLibFileName = LibFileName.ToString();

                Assembly Assembly;
                // Compares against the name in the case the host returned. If only the case
                // differs from a cached key, LoadWidgetLibrary runs again, and its duplicate add
                // is caught inside it.
                if (!_Libraries.TryGetValue(sLibFileName, out Assembly))
                {
                    LoadWidgetLibrary(sLibFileName);
                }
            }
        }

        /// <summary>
        /// Resolves a host id to its widget type. It returns null when the host knows no such id,
        /// the library cannot be loaded, or no final class in the library has the recorded name.
        /// Failures are not cached, so each retry queries the host again.
        /// </summary>
        private Type LoadWidget(int WidgetId)
        {
            Type Widget = null;

            if (_Widgets.TryGetValue(WidgetId, out Widget))
            {
                return Widget;
            }

            StringBuilder LibFileName = new StringBuilder(255);
            StringBuilder WidgetClass = new StringBuilder(255);

            // The host writes the library file name and the class name; when it returns false,
            // null is returned.
            if (LanlafenAPI.Dashboard_GetWidgetInfo(WidgetId, LibFileName, WidgetClass))
            {
                string fileName = LibFileName.ToString();

                Assembly Assembly;
                // Keys are lower-cased, so "Charts.DLL" and "charts.dll" are the same library.
                if (!_Libraries.TryGetValue(fileName.ToLower(), out Assembly))
                {
                    Assembly = LoadWidgetLibrary(fileName);
                }

                if (Assembly != null)
                {
                    string sWidgetClass = WidgetClass.ToString();

                    // Candidates are limited to the final classes indexed in LoadWidgetLibrary; a
                    // library with none yields an empty array.
                    Type[] Widgets = _LibraryWidgets[Assembly];
                    foreach (Type Widget1 in Widgets)
                    {
                        // Type.ToString returns the namespace-qualified name, such as
                        // "Ns.SalesChart", and it is compared with the trimmed class name.
                        if (Widget1.ToString() == sWidgetClass.Trim())
                        {
                            Widget = Widget1;
                            // Because of the early return above, the id is not yet a key when this
                            // add runs.
                            _Widgets.Add(WidgetId, Widget);
                            _WidgetLibs.Add(Widget, fileName);
                            break;
                        }
                    }
                }
            }

            return Widget;
        }

        /// <summary>
        /// Loads the named DLL from the executable's folder, indexes its final Widget subclasses,
        /// and caches the assembly. Any exception along the way, including a duplicate key, makes
        /// it return null.
        /// </summary>
        private Assembly LoadWidgetLibrary(string WidgetLibraryFileName)
        {
            // Names are resolved relative to the executable's folder, not the current directory.
            string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            Assembly WidgetLibrary;

            try
            {
                // Assembly.LoadFile requires an absolute path, hence the combination with the
                // folder.
                WidgetLibrary = Assembly.LoadFile(System.IO.Path.Combine(CurrentDirectory, WidgetLibraryFileName));

                if (WidgetLibrary != null)
                {
                    List<Type> LibraryWidgets = new List<Type>();

                    foreach (Module Module in WidgetLibrary.GetModules())
                    {
                        foreach (Type Type in Module.GetTypes())
                        {
                            // Accepts any type that derives from Widget, directly or indirectly,
                            // but not Widget itself.
                            if (_WidgetType.IsAssignableFrom(Type) && (!Type.Equals(_WidgetType)))
                            {
                                // Attributes are read without inheritance, so each class must
                                // declare WidgetIsFinalAttribute itself to be listed.
                                foreach (object Attribute in Type.GetCustomAttributes(false))
                                {
                                    if (Attribute is WidgetIsFinalAttribute)
                                    {
                                        if ((Attribute as WidgetIsFinalAttribute).IsFinal)
                                        {
                                            LibraryWidgets.Add(Type);
                                        }
                                        // Only the first WidgetIsFinalAttribute is considered,
                                        // whatever its value.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Even with no final classes, the assembly gets an empty array, so later
                    // indexer lookups in LoadWidget succeed.
                    _LibraryWidgets.Add(WidgetLibrary, LibraryWidgets.ToArray());
                }

                // Runs only after indexing succeeds. A name already present makes Add throw, and
                // the catch returns null.
                _Libraries.Add(WidgetLibraryFileName.ToLower(), WidgetLibrary);
            }
            catch (Exception)
            {
                WidgetLibrary = null;
            }

            return WidgetLibrary;
        }

        /// <summary>
        /// True only for a type already resolved under some id; widgets the host knows about but
        /// that are not yet loaded count as not installed.
        /// </summary>
        public bool IsWidgetInstalled(Type WidgetType)
        {
            foreach (Type Widget in _Widgets.Values)
                if (Widget == WidgetType)
                    return true;

            return false;
        }

        /// <summary>
        /// Static entry to LoadWidget, which returns cached types directly and resolves others
        /// through the host.
        /// </summary>
        public static Type GetWidgetTypeById(int nWidgetId)
        {
            return _Instance.LoadWidget(nWidgetId);
        }

        /// <summary>
        /// Hands out the live cache dictionary rather than a copy, containing only widgets resolved
        /// so far.
        /// </summary>
        public static Dictionary<int, Type> Widgets
        {
            get { return _Instance._Widgets; }
        }

        public static bool IsLibraryInstalled(string LibFileName)
        {
            // Drops the directory and lower-cases the name, so C:\App\Charts.DLL is tested as
            // charts.dll.
            LibFileName = Path.GetFileName(LibFileName).ToLower();
            Assembly AssemblyCache;
            return _Instance._Libraries.TryGetValue(LibFileName, out AssemblyCache);
        }

        /// <summary>
        /// Checks whether the same-named DLL in the executable's folder contains any Widget
        /// subclass, ignoring WidgetIsFinalAttribute. Any failure returns false. The file is loaded
        /// into the process as part of the check.
        /// </summary>
        public static bool IsWidgetLibrary(string LibFileName)
        {
            try
            {
                string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                // Keeps only the file name, so the executable's folder is checked whatever folder
                // the caller named.
                LibFileName = System.IO.Path.Combine(CurrentDirectory, Path.GetFileName(LibFileName));

                Assembly WidgetLibrary = Assembly.LoadFile(LibFileName);
                if (WidgetLibrary == null)
                    return false;

                foreach (Module Module in WidgetLibrary.GetModules())
                {
                    foreach (Type Type in Module.GetTypes())
                    {
                        if (_Instance._WidgetType.IsAssignableFrom(Type) && (!Type.Equals(_Instance._WidgetType)))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Copies the cached keys, which are lower-cased bare file names, into a new array.
        /// </summary>
        public static string[] InstalledLibraries
        {
            get
            {
                List<string> FileNames = new List<string>();
                foreach (string Library in _Instance._Libraries.Keys)
                    FileNames.Add(Library);

                return FileNames.ToArray();
            }
        }

        /// <summary>
        /// Returns bare names of the DLLs in the executable's folder that contain a Widget subclass
        /// and are not cached yet. Each DLL is loaded into the process during the scan.
        /// </summary>
        public static string[] InstallableLibraries
        {
            get
            {
                string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                string[] FileNames = System.IO.Directory.GetFiles(CurrentDirectory, "*.dll");
                List<string> FileNames2 = new List<string>();
                foreach (string FileName in FileNames)
                    if ((IsWidgetLibrary(FileName)) && (!IsLibraryInstalled(FileName)))
                    {
                        FileNames2.Add(Path.GetFileName(FileName));
                    }

                return FileNames2.ToArray();
            }
        }

        /// <summary>
        /// Installs a library at the host and loads it locally. It returns false if the library is
        /// already cached, contains no widget type, or the host returns 0; true reflects only the
        /// host call.
        /// </summary>
        public static bool InstallLibrary(string LibFileName)
        {
            if (IsLibraryInstalled(LibFileName))
                return false;

            if (!IsWidgetLibrary(LibFileName))
                return false;

            // Nonzero from the host means success. The host gets the name as given, while the
            // local load uses the file-name part only.
            if (LanlafenAPI.Dashboard_InstallLibary(LibFileName) != 0)
            {
                _Instance.LoadWidgetLibrary(Path.GetFileName(LibFileName));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the final widget classes of a cached library that no cached id refers to yet.
        /// </summary>
        public static Type[] InstallableWidgets(string WidgetLib)
        {
            // An unknown library name makes this indexer throw KeyNotFoundException.
            Assembly Library = _Instance._Libraries[Path.GetFileName(WidgetLib).ToLower()];

            if (Library == null)
                return new Type[0];

            List<Type> InstallableWidgets = new List<Type>();

            // Each candidate is checked with a full scan of the resolved widgets.
            foreach (Type Widget in _Instance._LibraryWidgets[Library])
                if (!_Instance.IsWidgetInstalled(Widget))
                    InstallableWidgets.Add(Widget);
            
            return InstallableWidgets.ToArray();
        }

        /// <summary>
        /// Calls the host through DRY_InstallWidget and, when a nonzero id comes back, caches the
        /// widget under that id along with its lower-cased library name. It returns false when the
        /// id is 0.
        /// </summary>
        public static bool InstallWidget(string LibFileName, Type WidgetClass)
        {
            int WidgetId = DRY_InstallWidget(LibFileName, WidgetClass);
            if (WidgetId != 0)
            {
                // These adds throw ArgumentException if the id or the type is already cached.
                _Instance._Widgets.Add(WidgetId, WidgetClass);
                _Instance._WidgetLibs.Add(WidgetClass, LibFileName.ToLower());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the install request from the class attributes, converts the name and right names
        /// through a converter assembly when that works, and returns the id the host assigns. It
        /// returns 0 without contacting the host if the library is not cached or the class lacks a
        /// non-empty WidgetNameAttribute name.
        /// </summary>
        private static int DRY_InstallWidget(string LibFileName, Type WidgetClass)
        {
            if (!IsLibraryInstalled(LibFileName))
                return 0;

            string WidgetName = GetWidgetName(WidgetClass);
            if (!string.IsNullOrEmpty(WidgetName))
            {
                string DefFullRights;
                bool HasInAppendPosRight;
                string InAppendPosRightName;
                bool HasInModifyPosRight;
                string InModifyPosRightName;
                bool HasInDeletePosRight;
                string InDeletePosRightName;
                bool HasInSearchPosRight;
                string InSearchPosRightName;
                bool HasInFilterPosRight;
                string InFilterPosRightName;
                bool HasInPrintPosRight;
                string InPrintPosRightName;

                // Collects the rights string and six position rights, with attribute values taking
                // the place of the defaults.
                GetWidgetPermissionsInfo(
                    WidgetClass, out DefFullRights,
                    out HasInAppendPosRight, out InAppendPosRightName,
                    out HasInModifyPosRight, out InModifyPosRightName,
                    out HasInDeletePosRight, out InDeletePosRightName,
                    out HasInSearchPosRight, out InSearchPosRightName,
                    out HasInFilterPosRight, out InFilterPosRightName,
                    out HasInPrintPosRight, out InPrintPosRightName);

                string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                try
                {
                    // The converter DLL is loaded from the executable's folder on each call. On
                    // failure, the catch shows the error, and any names not yet converted go to
                    // the host as they are.
                    Assembly WidgetLibrary = Assembly.LoadFile(System.IO.Path.Combine(CurrentDirectory, "TELRANIX.CPConverter.dll"));

                    if (WidgetLibrary != null)
                    {
                        foreach (Module Module in WidgetLibrary.GetModules())
                        {
                            foreach (Type Type in Module.GetTypes())
                            {
                                // The converter type is found by its exact full name; when it is
                                // absent, no conversion happens and no message appears.
                                if (Type.FullName == "TELRANIX.CPConverter.RenvolioConverter")
                                {
                                    // Needs a public parameterless constructor; without one,
                                    // GetConstructor returns null and the resulting exception is
                                    // caught below.
                                    object localObject = Type.GetConstructor(new Type[] { }).Invoke(new object[] { });

                                    // Invokes the conversion method by name, then decodes the
                                    // returned bytes using the code page in _CodePage.
                                    byte[] result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { WidgetName });
                                    WidgetName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    // Null or empty names are left alone; every position below
                                    // follows the same rule.
                                    if (!string.IsNullOrEmpty(InAppendPosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InAppendPosRightName });
                                        InAppendPosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }                                    
                                    if (!string.IsNullOrEmpty(InModifyPosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InModifyPosRightName });
                                        InModifyPosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }                                    
                                    if (!string.IsNullOrEmpty(InDeletePosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InDeletePosRightName });
                                        InDeletePosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }                                    
                                    if (!string.IsNullOrEmpty(InSearchPosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InSearchPosRightName });
                                        InSearchPosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }
                                    if (!string.IsNullOrEmpty(InFilterPosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InFilterPosRightName });
                                        InFilterPosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }
                                    if (!string.IsNullOrEmpty(InPrintPosRightName))
                                    {
                                        result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { InPrintPosRightName });
                                        InPrintPosRightName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    }
                                    // Exits the type loop once the converter type has been used.
                                    break;
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The exception text is shown, and the install continues with whatever names
                    // had been converted before the failure.
                    LanlafenMessageBox.Show(ex.ToString());
                }

                // The host's return value is the new widget id, and 0 means failure to both
                // callers.
                return LanlafenAPI.Dashboard_InstallWidget(
                    LibFileName, WidgetClass.ToString(), WidgetName, 
                    DefFullRights, HasInAppendPosRight, InAppendPosRightName,
                    HasInModifyPosRight, InModifyPosRightName, HasInDeletePosRight, 
                    InDeletePosRightName, HasInSearchPosRight, InSearchPosRightName,
                    HasInFilterPosRight, InFilterPosRightName, HasInPrintPosRight, 
                    InPrintPosRightName);
            }

            return 0;
        }

        /// <summary>
        /// Re-submits a resolved widget's name and rights to the host, leaving the local caches as
        /// they are. It returns false if the id does not resolve or the host returns 0.
        /// </summary>
        public static bool ReInstallWidget(int nWidgetId)
        {
            Type WidgetType = GetWidgetTypeById(nWidgetId);
            if (WidgetType == null)
                return false;

            // Resolution above, or an earlier InstallWidget, has already stored this type in
            // _WidgetLibs.
            string LibraryName = GetWidgetLibrary(WidgetType);
            return DRY_InstallWidget(LibraryName, WidgetType) != 0;
        }

        /// <summary>
        /// Once the host removes the library, all four caches are cleared so that state is rebuilt
        /// from the host's registrations on the next lookup. Loaded assemblies remain in the
        /// process.
        /// </summary>
        public static bool UnInstallLibrary(string LibFileName)
        {
            if (LanlafenAPI.Dashboard_UnInstallLibary(LibFileName))
            {
                _Instance._Libraries.Clear();
                _Instance._LibraryWidgets.Clear();
                _Instance._Widgets.Clear();
                _Instance._WidgetLibs.Clear();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears all caches in the same way after the host removes one widget.
        /// </summary>
        public static bool UnInstallWidget(int nWidgetId)
        {
            if (LanlafenAPI.Dashboard_UnInstallWidget(nWidgetId))
            {
                _Instance._Libraries.Clear();
                _Instance._LibraryWidgets.Clear();
                _Instance._Widgets.Clear();
                _Instance._WidgetLibs.Clear();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type this class never resolved or installed.
        /// </summary>
        public static string GetWidgetLibrary(Type WidgetClass)
        {
            return _Instance._WidgetLibs[WidgetClass];
        }

        /// <summary>
        /// Returns the name from the class's own WidgetNameAttribute, or null. A null or empty name
        /// makes DRY_InstallWidget return 0.
        /// </summary>
        public static string GetWidgetName(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetNameAttribute)
                    return (Attribute as WidgetNameAttribute).Name;
            return null;
        }

        /// <summary>
        /// Returns 200 when no DefaultWidthAttribute is declared.
        /// </summary>
        public static int GetWidgetWidth(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DefaultWidthAttribute)
                    return (Attribute as DefaultWidthAttribute).Width;
            return 200;
        }

        /// <summary>
        /// Height lookup, also falling back to 200.
        /// </summary>
        public static int GetWidgetHeight(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DefaultHeightAttribute)
                    return (Attribute as DefaultHeightAttribute).Height;
            return 200;
        }

        /// <summary>
        /// Returns null without a WidgetImageAttribute.
        /// </summary>
        public static Image GetWidgetImage(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetImageAttribute)
                    return (Attribute as WidgetImageAttribute).WidgetImage;
            return null;
        }

        /// <summary>
        /// Uses the standard DescriptionAttribute from System.ComponentModel and returns null when
        /// it is absent.
        /// </summary>
        public static string GetWidgetDescription(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DescriptionAttribute)
                    return (Attribute as DescriptionAttribute).Description;
            return null;
        }

        /// <summary>
        /// Returns true for a null type or a missing attribute; a widget counts as not thread safe
        /// only when its attribute says false.
        /// </summary>
        public static bool IsWidgetThreadSafe(Type Widget)
        {
            if (Widget != null)
            {
                foreach (object Attribute in Widget.GetCustomAttributes(false))
                    if (Attribute is WidgetThreadSafeAttribute)
                        return (Attribute as WidgetThreadSafeAttribute).IsThreadSafe;
            }
            return true;
        }

        /// <summary>
        /// Falls back to a size of 200 by 200.
        /// </summary>
        public static Size GetWidgetDefaultSize(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetDefaultSizeAttribute)
                    return (Attribute as WidgetDefaultSizeAttribute).DefaultSize;
            return new Size(200, 200);
        }

        /// <summary>
        /// Falls back to DockStyle.None.
        /// </summary>
        public static DockStyle GetWidgetDefaultDockStyle(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetDefaultDockingAttribute)
                    return (Attribute as WidgetDefaultDockingAttribute).DefaultDockStyle;
            return DockStyle.None;
        }

        /// <summary>
        /// Fills the rights data for the host: a 24-character string plus a flag and a name for
        /// each of six positions. By default only the append position is on, under a fixed name,
        /// and class attributes override the defaults.
        /// </summary>
        public static void GetWidgetPermissionsInfo(
            Type Widget, out string DefFullRight,
            out bool HasInAppendPosRight, out string InAppendPosRightName,
            out bool HasInModifyPosRight, out string InModifyPosRightName,
            out bool HasInDeletePosRight, out string InDeletePosRightName,
            out bool HasInSearchPosRight, out string InSearchPosRightName,
            out bool HasInFilterPosRight, out string InFilterPosRightName,
            out bool HasInPrintPosRight, out string InPrintPosRightName)
        {
            // The default rights string, which also replaces any attribute value whose length is
            // not 24.
            DefFullRight = "110000000000000000000000";
            HasInAppendPosRight = true;
            InAppendPosRightName = "پیکربندی";
            HasInModifyPosRight = false;
            InModifyPosRightName = "";
            HasInDeletePosRight = false;
            InDeletePosRightName = "";
            HasInSearchPosRight = false;
            InSearchPosRightName = "";
            HasInFilterPosRight = false;
            InFilterPosRightName = "";
            HasInPrintPosRight = false;
            InPrintPosRightName = "";

            foreach (object Attribute in Widget.GetCustomAttributes(false))
            {
                if (Attribute is DefaultFullAccessRightsAttribute)
                {
                    DefFullRight = (Attribute as DefaultFullAccessRightsAttribute).FullAccessRights;
                    // Only the length is checked; a 25-character value reverts to the default,
                    // while any 24-character value is kept.
                    if (DefFullRight.Length != 24)
                    {
                        DefFullRight = "110000000000000000000000";
                    }
                }
                else if (Attribute is WidgetExtraRightAttribute)
                {
                    WidgetExtraRightAttribute WidgetExtraRightAttribute = Attribute as WidgetExtraRightAttribute;

                    // Each attribute fills one position's flag and name. A later attribute for the
                    // same position overwrites an earlier one, and unlisted TRightPos values are
                    // ignored.
                    switch (WidgetExtraRightAttribute.RightPos)
                    {
                        case TRightPos.APPEND_POS:
                            HasInAppendPosRight = WidgetExtraRightAttribute.HasRight;
                            InAppendPosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                        case TRightPos.MODIFY_POS:
                            HasInModifyPosRight = WidgetExtraRightAttribute.HasRight;
                            InModifyPosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                        case TRightPos.DELETE_POS:
                            HasInDeletePosRight = WidgetExtraRightAttribute.HasRight;
                            InDeletePosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                        case TRightPos.SEARCH_POS:
                            HasInSearchPosRight = WidgetExtraRightAttribute.HasRight;
                            InSearchPosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                        case TRightPos.FILTER_POS:
                            HasInFilterPosRight = WidgetExtraRightAttribute.HasRight;
                            InFilterPosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                        case TRightPos.PRINT_POS:
                            HasInPrintPosRight = WidgetExtraRightAttribute.HasRight;
                            InPrintPosRightName = WidgetExtraRightAttribute.RightName;
                            break;
                    }
                }
            }
        }
    }

    #endregion WidgetManager

    #region WidgetOptionsAPI

    /// <summary>
    /// Wraps host option storage: names get OptionsPrefix, the scope comes from OptionUserId, and
    /// values are memoized per instance under the unprefixed name. Cached values are never
    /// refreshed from the host, so outside changes are not seen by an existing instance.
    /// </summary>
    public class WidgetOptionsAPI
    {
        /// <summary>
        /// Joined to each option name, so prefix "Chart1." with name "Color" is stored as
        /// "Chart1.Color".
        /// </summary>
        public string OptionsPrefix;
        public bool UserLevel;
        public bool GlobalLevel;

        /// <summary>
        /// Logged-on user at construction time.
        /// </summary>
        int UserId;


        /// <summary>
        /// String cache. Typed getters store their normalized result, while writers store the raw
        /// ToString text.
        /// </summary>
        Dictionary<string, string> _OptionValuesCache = new Dictionary<string, string>();

        public WidgetOptionsAPI(string strOptionsPrefix, bool bUserLevel, bool bCompanyLevel)
        {
            OptionsPrefix = strOptionsPrefix;
            UserLevel = bUserLevel;
            // True exactly when company-level scope was not requested.
            GlobalLevel = !bCompanyLevel;
            UserId = LanlafenAPI.GetLoggedOnUserId();
        }

        /// <summary>
        /// Sends 0 instead of the user id unless UserLevel is set.
        /// </summary>
        int OptionUserId
        {
            get { return UserLevel ? UserId : 0; }
        }

        /// <summary>
        /// Does nothing for null. Otherwise it updates the cached text and writes it to the host,
        /// ignoring the host's return value.
        /// </summary>
        public void UpdateOptionValue(string OptionName, object OptionValue)
        {
            if (OptionValue == null)
                return;

            string OptionOld;
            // The existing entry must go before Add, which throws on duplicate keys.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                _OptionValuesCache.Remove(OptionName);
            OptionOld = OptionValue.ToString();
            _OptionValuesCache.Add(OptionName, OptionOld);

            LanlafenAPI.Dashboard_UpdateOptionValue(OptionsPrefix + OptionName, OptionOld, OptionUserId);
        }

        /// <summary>
        /// Cached like UpdateOptionValue but appended at the host. A null value throws
        /// NullReferenceException, since there is no guard.
        /// </summary>
        public void AppendOptionValue(string OptionName, object OptionValue)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                _OptionValuesCache.Remove(OptionName);
            OptionOld = OptionValue.ToString();
            _OptionValuesCache.Add(OptionName, OptionOld);

            LanlafenAPI.Dashboard_AppendOptionValue(OptionsPrefix + OptionName, OptionOld, OptionUserId);
        }

        /// <summary>
        /// Fetches the entry at nIndex directly from the host, bypassing the cache; optionValue is
        /// set only when the host returns true.
        /// </summary>
        public bool GetOptionValueAt(string OptionName, int nIndex, ref string optionValue)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValueAt(OptionsPrefix + OptionName, OptionUserId, nIndex, strInput))
            {
                optionValue = strInput.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the prefixed option at the host but not from the cache.
        /// </summary>
        public bool DeleteOptionGroup(string OptionName)
        {
            return LanlafenAPI.Dashboard_DeleteOptionGroup(OptionsPrefix + OptionName, OptionUserId);
        }

        /// <summary>
        /// Passes false as the default.
        /// </summary>
        public bool GetBooleanOptionValue(string OptionName)
        {
            return GetBooleanOptionValue(OptionName, false);
        }

        /// <summary>
        /// Returns a cached entry via Convert.ToBoolean. Unparseable host text such as "yes" gives
        /// DefaultValue, and the result is what gets cached. A missing option caches DefaultValue
        /// as well, so the host is asked at most once per name.
        /// </summary>
        public bool GetBooleanOptionValue(string OptionName, bool DefaultValue)
        {
            string OptionOld;
            // Text this getter cached is always "True" or "False", but writer text that is not
            // boolean makes Convert.ToBoolean throw FormatException.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToBoolean(OptionOld);

            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                OptionOld = strInput.ToString();
                bool valueIsCorrect;
                if (!Boolean.TryParse(OptionOld, out valueIsCorrect))
                    valueIsCorrect = DefaultValue;

                _OptionValuesCache.Add(OptionName, valueIsCorrect.ToString());

                return valueIsCorrect;
            }
            else
            {
                _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

                return DefaultValue;
            }
        }

        /// <summary>
        /// Host text "12" returns and caches 12, while "abc" or a missing option returns and caches
        /// DefaultValue.
        /// </summary>
        public int GetIntegerOptionValue(string OptionName, int DefaultValue)
        {
            string OptionOld;
            // Throws if a writer cached text that is not an integer.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToInt32(OptionOld);

            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                OptionOld = strInput.ToString();
                int nValueIsCorrect;
                if (!Int32.TryParse(OptionOld, out nValueIsCorrect))
                    nValueIsCorrect = DefaultValue;

                _OptionValuesCache.Add(OptionName, nValueIsCorrect.ToString());

                return nValueIsCorrect;
            }
            else
            {
                _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

                return DefaultValue;
            }
        }

        /// <summary>
        /// Returns and caches the host text as is; a missing option gives the empty string, which
        /// is cached too.
        /// </summary>
        public string GetStringOptionValue(string OptionName)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return OptionOld;

            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                OptionOld = strInput.ToString();
                _OptionValuesCache.Add(OptionName, OptionOld);
                return OptionOld;
            }
            else
            {
                _OptionValuesCache.Add(OptionName, "".ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// A cache hit returns directly. Otherwise the value is decoded from the host without being
        /// cached, and null comes back for a missing or undecodable option.
        /// </summary>
        public string GetUnicodeStringOptionValue(string OptionName)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return OptionOld;

            return UnicodeGetOptionValue(OptionName);
        }

        /// <summary>
        /// Invalidates the cached value and stores the hex-encoded text under the prefixed name, so
        /// the next Unicode read goes to the host.
        /// </summary>
        public void UpdateUnicodeOptionValue(string OptionName, object OptionValue)
        {
            if (OptionValue == null)
                return;

            string OptionNameOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionNameOld))
                _OptionValuesCache.Remove(OptionName);

            UnicodeUpdateOptionValue(OptionsPrefix + OptionName, OptionValue.ToString());
        }

        /// <summary>
        /// Same pattern as the integer getter, using decimal.TryParse with the current culture and
        /// caching the parsed value's ToString.
        /// </summary>
        public decimal GetDecimalOptionValue(string OptionName, decimal DefaultValue)
        {
            string OptionOld;
            // Convert.ToDecimal throws on non-decimal writer text.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToDecimal(OptionOld);

            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                OptionOld = strInput.ToString();
                decimal decimalValueIsCorrect;
                if (!decimal.TryParse(OptionOld, out decimalValueIsCorrect))
                    decimalValueIsCorrect = DefaultValue;

                _OptionValuesCache.Add(OptionName, decimalValueIsCorrect.ToString());

                return decimalValueIsCorrect;
            }
            else
            {
                _OptionValuesCache.Add(OptionName, DefaultValue.ToString());

                return DefaultValue;
            }
        }

        /// <summary>
        /// Uses the name exactly as given, without OptionsPrefix, so direct callers must pass the
        /// full name; UpdateUnicodeOptionValue adds the prefix first.
        /// </summary>
        public bool UnicodeUpdateOptionValue(string OptionName, string OptionValue)
        {
            return LanlafenAPI.Dashboard_UpdateOptionValue(OptionName, LanlafenAPIExtender.EncodeStringToHex(OptionValue), OptionUserId);
        }

        /// <summary>
        /// Appends encoded text under the prefixed name without touching the cache.
        /// </summary>
        public bool UnicodeAppendOptionValue(string OptionName, string OptionValue)
        {
            return LanlafenAPI.Dashboard_AppendOptionValue(OptionsPrefix + OptionName, LanlafenAPIExtender.EncodeStringToHex(OptionValue), OptionUserId);
        }

        /// <summary>
        /// Decodes the prefixed option with DecodeStringFromHex. A decode exception is swallowed
        /// and null is returned, the same result as a missing option.
        /// </summary>
        public string UnicodeGetOptionValue(string OptionName)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                try
                {
                    return LanlafenAPIExtender.DecodeStringFromHex(strInput.ToString());
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Indexed variant that returns null in the same cases.
        /// </summary>
        public string UnicodeGetOptionValueAt(string OptionName, int nIndex)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (LanlafenAPI.Dashboard_GetOptionValueAt(OptionsPrefix + OptionName, OptionUserId, nIndex, strInput))
            {
                try
                {
                    return LanlafenAPIExtender.DecodeStringFromHex(strInput.ToString());
                }
                catch { }
            }
            return null;
        }
    }

    #endregion WidgetOptionsAPI

    #region WidgetSerializer

    /// <summary>
    /// Persists widget state as bytes in the __DashboardPageWidget__ row whose Id is the widget's
    /// PageWidgetId, with a new SQL connection per call.
    /// </summary>
    public class WidgetSerializer
    {
        /// <summary>
        /// SqlConnection does not accept a Provider keyword, so the literal "Provider=SQLOLEDB;"
        /// from the host's OLE DB string is removed; other spellings remain.
        /// </summary>
        static string ConnectionString
        {
            get 
            {
                StringBuilder sb = new StringBuilder(256);
                LanlafenAPI.GetWorkspaceConnectionStr(sb);
                return sb.ToString().Replace("Provider=SQLOLEDB;", ""); 
            }
        }

        /// <summary>
        /// Returns false if Serialize throws or yields null, or if the update does not change
        /// exactly one row. Database exceptions reach the caller.
        /// </summary>
        public static bool SerializeWidget(Widget Widget)
        {
            byte[] SerializedData;
            using (System.IO.MemoryStream Stream = new System.IO.MemoryStream())
            {
                try
                {
                    SerializedData = Widget.Serialize();
                }
                catch
                {
                    SerializedData = null;
                }
            }
            if (SerializedData == null)
                return false;
        
            using (System.Data.SqlClient.SqlConnection Connection = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                Connection.Open();
                
                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand("UPDATE __DashboardPageWidget__ SET PropertyValues = @WidgetPropertyValues WHERE Id = @Id", Connection);
                // The bytes are passed as an Image parameter whose size is the data length.
                System.Data.SqlClient.SqlParameter Param = new System.Data.SqlClient.SqlParameter("@WidgetPropertyValues", System.Data.SqlDbType.Image, SerializedData.Length, System.Data.ParameterDirection.Input, false, 0, 0, null, System.Data.DataRowVersion.Current, SerializedData);
                Command.Parameters.Add(Param);
                Command.Parameters.AddWithValue("@Id", Widget.PageWidgetId);

                // A count of 0, meaning no row for this id, gives false.
                if (Command.ExecuteNonQuery() == 1)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the stored bytes to Widget.Deserialize and returns its result. It returns true,
        /// leaving the widget untouched, when the query finds no row or several rows. It returns
        /// false when the column is not a byte array or Deserialize throws.
        /// </summary>
        public static bool DeserializeWidget(Widget Widget)
        { 
            using(System.Data.SqlClient.SqlConnection Connection =new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                Connection.Open();
                
                using(System.Data.SqlClient.SqlDataAdapter Adapter = new System.Data.SqlClient.SqlDataAdapter("SELECT PropertyValues FROM __DashboardPageWidget__ WHERE Id = @Id", Connection))
                {
                    Adapter.SelectCommand.Parameters.AddWithValue("@Id", Widget.PageWidgetId);
                    System.Data.DataTable DataTable = new System.Data.DataTable();
                    Adapter.Fill(DataTable);
                    
                    if (DataTable.Rows.Count == 1)
                    {
                        bool RetVal = false;
                        try
                        {
                            // A NULL column comes back as DBNull, so this cast throws and the
                            // catch returns false.
                            byte[] SerializedData = (byte[])DataTable.Rows[0]["PropertyValues"];
                            RetVal = Widget.Deserialize(SerializedData);
                        }
                        catch
                        {
                            return false;
                        }
                        return RetVal;
                    }  
                }
            }   
            // Reached whenever the row count is not 1.
            return true;
        }

    }    
 
    #endregion WidgetSerializer

    #region WidgetThreadSafeAttribute

    /// <summary>
    /// Applied to widget classes and read by WidgetManager.IsWidgetThreadSafe; leaving it off means
    /// thread safe.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetThreadSafeAttribute : Attribute
    {
        public WidgetThreadSafeAttribute(bool threadSafe)
        {
            IsThreadSafe = threadSafe;
        }

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        public bool IsThreadSafe { get; private set; }
    }

    #endregion WidgetThreadSafeAttribute
}
