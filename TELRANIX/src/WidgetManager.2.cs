/*
 * Keeps an in-process cache of dashboard widget types and the assemblies that hold them, and adds
 * helpers for per-widget options and saved widget state, all backed by a static host API class.
 * WidgetManager is a private singleton. It asks the host for registered widget ids and library
 * file names, loads each library from the executable's folder with reflection, and records which
 * concrete Widget subclasses each library offers. Install calls go to the host first and then add
 * to the cache; uninstall calls clear all four caches so that later lookups rebuild them from the
 * host. WidgetOptionsAPI reads and writes prefixed options and remembers what it read,
 * WidgetSerializer stores a widget's serialized bytes in one SQL table row, and
 * WidgetThreadSafeAttribute marks classes for IsWidgetThreadSafe.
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
    /// All state lives in the single instance held by _Instance, and the public entry points are
    /// static and forward to it. None of the members take a lock around the shared dictionaries.
    /// </summary>
    internal class WidgetManager
    {
        /// <summary>
        /// Built once when the type is first touched; the private constructor keeps it the only
        /// instance.
        /// </summary>
        static WidgetManager _Instance = new WidgetManager();
        /// <summary>
        /// Chosen once at type initialization from the host's Latin-mode flag: Windows-1252 in
        /// Latin mode, otherwise Windows-1256. DRY_InstallWidget uses it to turn the converter's
        /// byte output back into strings.
        /// </summary>
        static int _CodePage = TadbirAPI.IsTadbirInLatinMode()?1252:1256;

        /// <summary>
        /// Maps a host widget id to its resolved Widget subclass. LoadWidget fills it lazily and
        /// InstallWidget fills it directly.
        /// </summary>
        Dictionary<int, Type> _Widgets;        
        /// <summary>
        /// Maps a lower-cased bare library file name to its loaded assembly. IsLibraryInstalled
        /// tests only whether a key is present here.
        /// </summary>
        Dictionary<string, Assembly> _Libraries;        
        /// <summary>
        /// For each loaded library, holds the Widget subclasses whose own WidgetIsFinalAttribute
        /// has IsFinal set. It is computed once, in LoadWidgetLibrary.
        /// </summary>
        Dictionary<Assembly, Type[]> _LibraryWidgets;
        /// <summary>
        /// Reverse map from a resolved widget type to the library file name it came from;
        /// GetWidgetLibrary reads it.
        /// </summary>
        Dictionary<Type, string> _WidgetLibs;
        /// <summary>
        /// The base type every widget must derive from, kept for the IsAssignableFrom checks.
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
        /// Makes the cache cover every widget and library the host has registered. Calling it again
        /// only loads what is still missing, because both loaders skip cached entries.
        /// </summary>
        public static void MakeSureAllWidgetsAreLoaded()
        {
            _Instance.LoadAllWidgets();
        }

        private void LoadAllWidgets()
        {
            // The host reports a count first so that the array can be sized, and the next call
            // fills it with the ids. A count of zero gives an empty array and skips the loop.
            int WidgetsCount = TadbirAPI.Dashboard_GetRegisteredWidgetsCount();
            int[] WidgetIds = new int[WidgetsCount];
            
            TadbirAPI.Dashboard_GetRegisteredWidgets(WidgetIds);

            // Resolving each id also loads and caches the library that holds that widget.
            foreach (int WidgetId in WidgetIds)
            {
                LoadWidget(WidgetId);
            }

            // Libraries are walked as well, so a library with no registered widgets still lands in
            // _Libraries and is reported as installed.
            int LibrariesCount = TadbirAPI.Dashboard_GetRegisteredLibrariesCount();
            int[] LibraryIds = new int[LibrariesCount];

            TadbirAPI.Dashboard_GetRegisteredLibraries(LibraryIds);

            foreach (int LibraryId in LibraryIds)
            {
                // A 255-character buffer that the host call writes the file name into.
                StringBuilder LibFileName = new StringBuilder(255);
                TadbirAPI.Dashboard_GetLibFileName(LibraryId, LibFileName);

                string sLibFileName = LibFileName.ToString();

                Assembly Assembly;
                // The lookup uses the name exactly as the host returned it. If only its case
                // differs from a cached key, LoadWidgetLibrary runs again, and the duplicate add
                // inside it throws and is caught there.
                if (!_Libraries.TryGetValue(sLibFileName, out Assembly))
                {                                        
                    LoadWidgetLibrary(sLibFileName);
                }
            }
        }        

        /// <summary>
        /// Returns the widget type for a host id. It returns null when the host has no info for the
        /// id, the library fails to load, or no final class in the library has the recorded name.
        /// Only successful lookups are cached, so a failing id asks the host again on every call.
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

            // The host fills in the library file name and the widget class name; a false result
            // leaves Widget null.
            if (TadbirAPI.Dashboard_GetWidgetInfo(WidgetId, LibFileName, WidgetClass))
            {
                string fileName = LibFileName.ToString();

                Assembly Assembly;
                // Cache keys are lower-cased, so "Charts.DLL" and "charts.dll" share one entry.
                if (!_Libraries.TryGetValue(fileName.ToLower(), out Assembly))
                {
                    Assembly = LoadWidgetLibrary(fileName);
                }
                                
                if (Assembly != null)
                {
                    string sWidgetClass = WidgetClass.ToString();

                    // Only types that passed the IsFinal filter in LoadWidgetLibrary are
                    // candidates. A library with no final classes has an empty array, so the loop
                    // finds nothing.
                    Type[] Widgets = _LibraryWidgets[Assembly];
                    foreach (Type Widget1 in Widgets)
                    {
                        // Type.ToString gives the namespace-qualified name, for example
                        // "Ns.SalesChart". The stored class name is trimmed of surrounding spaces
                        // before the comparison.
                        if (Widget1.ToString() == sWidgetClass.Trim())
                        {
                            Widget = Widget1;
                            // The early return above guarantees this id is not yet a key, so the
                            // add cannot collide on the id.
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
        /// Loads a library from the executable's folder, indexes its final widget classes, and
        /// caches both. Any exception, such as a missing file, a bad image, a type that cannot be
        /// loaded, or a duplicate key, makes it return null.
        /// </summary>
        private Assembly LoadWidgetLibrary(string WidgetLibraryFileName)
        {
            // Library names are resolved against the folder of the running executable, not the
            // working directory.
            string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            Assembly WidgetLibrary;
            
            try
            {
                // Assembly.LoadFile requires an absolute path, which is why the name is combined
                // with the folder here.
                WidgetLibrary = Assembly.LoadFile(System.IO.Path.Combine(CurrentDirectory, WidgetLibraryFileName));
                
                if (WidgetLibrary != null)
                {
                    List<Type> LibraryWidgets = new List<Type>();

                    foreach (Module Module in WidgetLibrary.GetModules())
                    {
                        foreach (Type Type in Module.GetTypes())
                        {
                            // Keeps types assignable to Widget but not Widget itself, so
                            // subclasses at any depth qualify.
                            if (_WidgetType.IsAssignableFrom(Type) && (!Type.Equals(_WidgetType)))
                            {
                                // Attributes are read with inherit set to false, so each class
                                // must carry its own WidgetIsFinalAttribute; a class without one
                                // is left out.
                                foreach (object Attribute in Type.GetCustomAttributes(false))
                                {
                                    if (Attribute is WidgetIsFinalAttribute)
                                    {
                                        if ((Attribute as WidgetIsFinalAttribute).IsFinal)
                                        {
                                            LibraryWidgets.Add(Type);
                                        }
                                        // Stops at the first WidgetIsFinalAttribute, whether or
                                        // not it marked the class final.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // An assembly with no final widget classes still gets an entry holding an
                    // empty array, so the indexer lookup in LoadWidget does not throw.
                    _LibraryWidgets.Add(WidgetLibrary, LibraryWidgets.ToArray());
                }

                // Reached only after loading and indexing succeed. If the lower-cased name is
                // already a key, Add throws and the catch returns null.
                _Libraries.Add(WidgetLibraryFileName.ToLower(), WidgetLibrary);
            }
            catch (Exception)
            {
                WidgetLibrary = null;
            }

            return WidgetLibrary;
        }

        /// <summary>
        /// Scans the resolved widgets one by one. It returns true only if the type is already
        /// cached under some id, so a widget registered at the host but not yet loaded reads as not
        /// installed.
        /// </summary>
        public bool IsWidgetInstalled(Type WidgetType)
        {
            foreach (Type Widget in _Widgets.Values)
                if (Widget == WidgetType)
                    return true;

            return false;
        }

        /// <summary>
        /// Public path to LoadWidget: cached types come back at once, and others are resolved
        /// through the host.
        /// </summary>
        public static Type GetWidgetTypeById(int nWidgetId)
        {
            return _Instance.LoadWidget(nWidgetId);
        }

        /// <summary>
        /// Returns the cache dictionary itself, not a copy. It holds only the widgets resolved so
        /// far, so call MakeSureAllWidgetsAreLoaded first when a full list is needed.
        /// </summary>
        public static Dictionary<int, Type> Widgets
        {
            get { return _Instance._Widgets; }
        }

        public static bool IsLibraryInstalled(string LibFileName)
        {
            // Strips any directory and lower-cases the rest; for example, C:\App\Charts.DLL
            // becomes charts.dll, which is the same key form LoadWidgetLibrary builds.
            LibFileName = Path.GetFileName(LibFileName).ToLower();
            Assembly AssemblyCache;
            return _Instance._Libraries.TryGetValue(LibFileName, out AssemblyCache);
        }

        /// <summary>
        /// Tells whether a DLL of this name in the executable's folder holds any subclass of
        /// Widget, without looking at WidgetIsFinalAttribute. Any load or reflection error yields
        /// false. Each check loads the file into the process with Assembly.LoadFile.
        /// </summary>
        public static bool IsWidgetLibrary(string LibFileName)
        {
            try
            {
                string CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                // Only the file-name part is kept, so a path pointing at another folder is checked
                // against the executable's folder instead.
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
        /// Returns a fresh array copy of the cached keys, all lower-cased bare file names.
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
        /// Scans the executable's folder for *.dll files and keeps those that contain a widget type
        /// and are not yet cached, returning bare file names. Every DLL found is loaded into the
        /// process so that it can be examined.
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
        /// Registers a library with the host and then loads it into the cache. It returns false
        /// when the library is already cached, holds no widget type, or the host returns 0. A true
        /// result comes from the host call alone.
        /// </summary>
        public static bool InstallLibrary(string LibFileName)
        {
            if (IsLibraryInstalled(LibFileName))
                return false;

            if (!IsWidgetLibrary(LibFileName))
                return false;

            // A nonzero host result counts as success. The host receives the name as passed in,
            // while the cache load gets only the file-name part.
            if (TadbirAPI.Dashboard_InstallLibary(LibFileName) != 0)
            {
                _Instance.LoadWidgetLibrary(Path.GetFileName(LibFileName));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lists the final widget classes of a cached library that no cached widget id uses yet.
        /// </summary>
        public static Type[] InstallableWidgets(string WidgetLib)
        {
            // The library must already be cached, because the indexer throws KeyNotFoundException
            // for an unknown name.
            Assembly Library = _Instance._Libraries[Path.GetFileName(WidgetLib).ToLower()];

            if (Library == null)
                return new Type[0];

            List<Type> InstallableWidgets = new List<Type>();
                        
            // Each candidate triggers a full scan of the resolved ids, so the cost grows with both
            // counts.
            foreach (Type Widget in _Instance._LibraryWidgets[Library])
                if(!_Instance.IsWidgetInstalled(Widget))
                    InstallableWidgets.Add(Widget);
            
            return InstallableWidgets.ToArray();
        }

        /// <summary>
        /// Registers the widget with the host. On a nonzero id it records the widget in the id and
        /// library caches under the lower-cased library name. It returns false when
        /// DRY_InstallWidget returns 0.
        /// </summary>
        public static bool InstallWidget(string LibFileName, Type WidgetClass)
        {
            int WidgetId = DRY_InstallWidget(LibFileName, WidgetClass);
            if (WidgetId != 0)
            {
                // Both adds throw ArgumentException if the id or the type is already a key.
                _Instance._Widgets.Add(WidgetId, WidgetClass);
                _Instance._WidgetLibs.Add(WidgetClass, LibFileName.ToLower());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Shared by InstallWidget and ReInstallWidget. It gathers the widget's display name and
        /// rights from the class attributes, converts that text through a converter assembly when
        /// it can, and passes everything to the host, returning the host's id. It returns 0 without
        /// calling the host when the library is not cached or the class has no non-empty
        /// WidgetNameAttribute name.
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

                // Fills in the rights string and the six optional rights, with attribute values
                // taking the place of the defaults.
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
                    // The converter is loaded from the executable's folder on every call. If it is
                    // missing or fails, the catch shows the exception, and any names not yet
                    // converted are sent as they are.
                    Assembly WidgetLibrary = Assembly.LoadFile(System.IO.Path.Combine(CurrentDirectory, "TELRANIX.CPConverter.dll"));

                    if (WidgetLibrary != null)
                    {
                        foreach (Module Module in WidgetLibrary.GetModules())
                        {
                            foreach (Type Type in Module.GetTypes())
                            {
                                // The type is matched by exact full name. If no module contains
                                // it, nothing is converted and no message is shown.
                                if (Type.FullName == "TELRANIX.CPConverter.RenvolioConverter")
                                {
                                    // Uses the public parameterless constructor. GetConstructor
                                    // returns null when there is none, and the
                                    // NullReferenceException that follows is caught below.
                                    object localObject = Type.GetConstructor(new Type[] { }).Invoke(new object[] { });

                                    // A late-bound call that takes a string and returns bytes; the
                                    // bytes are read back as text with the code page held in
                                    // _CodePage.
                                    byte[] result = (byte[])Type.InvokeMember("UnicodeToRenvolio", System.Reflection.BindingFlags.InvokeMethod, System.Type.DefaultBinder, localObject, new object[] { WidgetName });
                                    WidgetName = Encoding.GetEncoding(_CodePage).GetString(result);
                                    // Null or empty right names are skipped, so positions left at
                                    // their empty defaults stay empty; the same check repeats for
                                    // every position.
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
                                    // Leaves the type loop once the converter type has been used.
                                    break;
                                }                               
                            }
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // The error is only displayed. Installation goes on with whatever names were
                    // converted before the failure.
                    TadbirMessageBox.Show(ex.ToString());
                }

                // The host returns the new widget id, and both callers treat 0 as failure.
                return TadbirAPI.Dashboard_InstallWidget(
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
        /// Sends a cached widget's name and rights to the host again without touching the local
        /// caches. It returns false when the id cannot be resolved or the host returns 0.
        /// </summary>
        public static bool ReInstallWidget(int nWidgetId)
        {
            Type WidgetType = GetWidgetTypeById(nWidgetId);
            if (WidgetType == null)
                return false;

            // The type was just resolved, so LoadWidget or an earlier InstallWidget has put it
            // into _WidgetLibs and this lookup succeeds.
            string LibraryName = GetWidgetLibrary(WidgetType);
            return DRY_InstallWidget(LibraryName, WidgetType) != 0;
        }
        
        /// <summary>
        /// After the host removes the library, every cache is emptied rather than pruned, so the
        /// next lookup rebuilds state from the host's registrations. Assemblies that were already
        /// loaded stay in the process; only the dictionaries forget them.
        /// </summary>
        public static bool UnInstallLibrary(string LibFileName)
        {
            if (TadbirAPI.Dashboard_UnInstallLibary(LibFileName))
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
        /// Performs the same full reset as UnInstallLibrary, triggered by removing a single widget
        /// id.
        /// </summary>
        public static bool UnInstallWidget(int nWidgetId)
        {
            if (TadbirAPI.Dashboard_UnInstallWidget(nWidgetId))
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
        /// Throws KeyNotFoundException for a type that was never resolved or installed through this
        /// class.
        /// </summary>
        public static string GetWidgetLibrary(Type WidgetClass)
        {
            return _Instance._WidgetLibs[WidgetClass];
        }

        /// <summary>
        /// Returns the first WidgetNameAttribute declared on the class itself, ignoring inherited
        /// ones, or null when there is none. DRY_InstallWidget refuses classes for which this is
        /// null or empty.
        /// </summary>
        public static string GetWidgetName(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetNameAttribute)
                    return (Attribute as WidgetNameAttribute).Name;
            return null;
        }

        /// <summary>
        /// Falls back to 200 when the class has no DefaultWidthAttribute.
        /// </summary>
        public static int GetWidgetWidth(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DefaultWidthAttribute)
                    return (Attribute as DefaultWidthAttribute).Width;
            return 200;
        }

        /// <summary>
        /// Height is looked up the same way, with the same fallback of 200.
        /// </summary>
        public static int GetWidgetHeight(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DefaultHeightAttribute)
                    return (Attribute as DefaultHeightAttribute).Height;
            return 200;
        }

        /// <summary>
        /// Returns null when no WidgetImageAttribute is present.
        /// </summary>
        public static Image GetWidgetImage(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetImageAttribute)
                    return (Attribute as WidgetImageAttribute).WidgetImage;
            return null;
        }

        /// <summary>
        /// Reads the standard System.ComponentModel DescriptionAttribute, or returns null when the
        /// class has none.
        /// </summary>
        public static string GetWidgetDescription(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is DescriptionAttribute)
                    return (Attribute as DescriptionAttribute).Description;
            return null;
        }

        /// <summary>
        /// Defaults to true both for a null type and for a class without WidgetThreadSafeAttribute,
        /// so only an explicit false marks a widget as not thread safe.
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
        /// Returns 200 by 200 unless WidgetDefaultSizeAttribute says otherwise.
        /// </summary>
        public static Size GetWidgetDefaultSize(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetDefaultSizeAttribute)
                    return (Attribute as WidgetDefaultSizeAttribute).DefaultSize;
            return new Size(200, 200);
        }

        /// <summary>
        /// Returns DockStyle.None unless WidgetDefaultDockingAttribute is present.
        /// </summary>
        public static DockStyle GetWidgetDefaultDockStyle(Type Widget)
        {
            foreach (object Attribute in Widget.GetCustomAttributes(false))
                if (Attribute is WidgetDefaultDockingAttribute)
                    return (Attribute as WidgetDefaultDockingAttribute).DefaultDockStyle;
            return DockStyle.None;
        }

        /// <summary>
        /// Produces the rights data sent to the host: a 24-character rights string and, for each of
        /// six positions, a flag and a name. The defaults enable only the append position, under a
        /// fixed name, and attributes on the class override them.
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
            // The default rights string. An attribute value must also be 24 characters long, or it
            // is replaced by this one.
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
                    // Length is the only check; for example, a 23-character value falls back to
                    // the default, while any 24-character content is accepted.
                    if (DefFullRight.Length != 24)
                    {
                        DefFullRight = "110000000000000000000000";
                    }
                }
                else if (Attribute is WidgetExtraRightAttribute)
                {
                    WidgetExtraRightAttribute WidgetExtraRightAttribute = Attribute as WidgetExtraRightAttribute;

                    // Each attribute sets the flag and name for one position. When two attributes
                    // name the same position, the one enumerated later wins, and TRightPos values
                    // not listed here have no effect.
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
    /// Reads and writes named options through the host, with each name prefixed by OptionsPrefix
    /// and scoped by a user id. Values are remembered per instance in _OptionValuesCache, keyed by
    /// the unprefixed name, and the cache is never reloaded from the host.
    /// </summary>
    public class WidgetOptionsAPI
    {
        /// <summary>
        /// Prepended to every option name; for example, prefix "Chart1." and name "Color" give
        /// "Chart1.Color" at the host.
        /// </summary>
        public string OptionsPrefix;
        public bool UserLevel;
        public bool GlobalLevel;

        /// <summary>
        /// Id of the user who was logged on when this instance was built.
        /// </summary>
        int UserId;


        /// <summary>
        /// Holds values as strings. The typed getters store their parsed and reformatted result,
        /// while the writers store the raw ToString text.
        /// </summary>
        Dictionary<string, string> _OptionValuesCache = new Dictionary<string,string>();

        public WidgetOptionsAPI(string strOptionsPrefix, bool bUserLevel, bool bCompanyLevel)
        {
            OptionsPrefix = strOptionsPrefix;
            UserLevel = bUserLevel;
            // GlobalLevel is true exactly when company-level scope was not requested.
            GlobalLevel = !bCompanyLevel;
            UserId = TadbirAPI.GetLoggedOnUserId();
        }

        /// <summary>
        /// Passes 0 instead of the user's id whenever UserLevel is off.
        /// </summary>
        int OptionUserId
        {
            get { return UserLevel ? UserId : 0; }
        }

        /// <summary>
        /// Ignores a null value. Otherwise it replaces the cached text and writes the same text to
        /// the host without checking the host's result.
        /// </summary>
        public void UpdateOptionValue(string OptionName, object OptionValue)
        {
            if (OptionValue == null)
                return;

            string OptionOld;
            // The old entry is removed first because Dictionary.Add throws on an existing key.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                _OptionValuesCache.Remove(OptionName);
            OptionOld = OptionValue.ToString();
            _OptionValuesCache.Add(OptionName, OptionOld);

            TadbirAPI.Dashboard_UpdateOptionValue(OptionsPrefix + OptionName, OptionOld, OptionUserId);
        }

        /// <summary>
        /// Replaces the cache entry the same way as UpdateOptionValue but calls the host's append.
        /// There is no null guard here, so a null value throws NullReferenceException at ToString.
        /// </summary>
        public void AppendOptionValue(string OptionName, object OptionValue)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                _OptionValuesCache.Remove(OptionName);
            OptionOld = OptionValue.ToString();
            _OptionValuesCache.Add(OptionName, OptionOld);

            TadbirAPI.Dashboard_AppendOptionValue(OptionsPrefix + OptionName, OptionOld, OptionUserId);
        }

        /// <summary>
        /// Reads one entry of an option by index without using or filling the cache. optionValue
        /// changes only when the host returns true.
        /// </summary>
        public bool GetOptionValueAt(string OptionName, int nIndex, ref string optionValue)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValueAt(OptionsPrefix + OptionName, OptionUserId, nIndex, strInput))
            {
                optionValue = strInput.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the prefixed option at the host; any cache entry for the name stays in place.
        /// </summary>
        public bool DeleteOptionGroup(string OptionName)
        {
            return TadbirAPI.Dashboard_DeleteOptionGroup(OptionsPrefix + OptionName, OptionUserId);
        }

        /// <summary>
        /// Uses a default of false.
        /// </summary>
        public bool GetBooleanOptionValue(string OptionName)
        {
            return GetBooleanOptionValue(OptionName, false);
        }

        /// <summary>
        /// A cached entry is returned through Convert.ToBoolean. Host text that TryParse rejects,
        /// such as "yes", yields DefaultValue, and that result rather than the raw text is cached.
        /// A missing option caches DefaultValue too, so later calls for the name never reach the
        /// host.
        /// </summary>
        public bool GetBooleanOptionValue(string OptionName, bool DefaultValue)
        {
            string OptionOld;
            // Cached text comes either from this getter, which stores "True" or "False", or from a
            // writer. Writer text that is not a boolean makes Convert.ToBoolean throw
            // FormatException.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToBoolean(OptionOld);
            
            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                OptionOld = strInput.ToString();
                bool valueIsCorrect;
                if(!Boolean.TryParse(OptionOld, out valueIsCorrect))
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
        /// Works like the boolean getter: host text "12" returns 12 and caches "12", while "abc" or
        /// a missing option returns and caches DefaultValue.
        /// </summary>
        public int GetIntegerOptionValue(string OptionName, int DefaultValue)
        {
            string OptionOld;
            // If the cached text was written by UpdateOptionValue and is not an integer,
            // Convert.ToInt32 throws.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToInt32(OptionOld);

            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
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
        /// Returns the host's text unchanged and caches it; a missing option returns and caches the
        /// empty string.
        /// </summary>
        public string GetStringOptionValue(string OptionName)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return OptionOld;

            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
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
        /// Serves a cached value if there is one. Otherwise it decodes the value from the host
        /// without caching it, so every uncached call goes to the host, and it returns null when
        /// the option is missing or cannot be decoded.
        /// </summary>
        public string GetUnicodeStringOptionValue(string OptionName)
        {
            string OptionOld;
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return OptionOld;

            return UnicodeGetOptionValue(OptionName);
        }
        
        /// <summary>
        /// Drops any cached value for the name and writes the hex-encoded text under the prefixed
        /// name, so the next GetUnicodeStringOptionValue reads it from the host again.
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
        /// The decimal form of the typed getters. Parsing uses decimal.TryParse with the current
        /// culture, and the cache stores the parsed value's ToString.
        /// </summary>
        public decimal GetDecimalOptionValue(string OptionName, decimal DefaultValue)
        {
            string OptionOld;
            // Convert.ToDecimal throws if cached writer text is not a decimal.
            if (_OptionValuesCache.TryGetValue(OptionName, out OptionOld))
                return Convert.ToDecimal(OptionOld);

            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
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
        /// Unlike its neighbours, this method passes the name to the host without OptionsPrefix, so
        /// a direct caller must supply the full name. UpdateUnicodeOptionValue adds the prefix
        /// before calling it.
        /// </summary>
        public bool UnicodeUpdateOptionValue(string OptionName, string OptionValue)
        {
            return TadbirAPI.Dashboard_UpdateOptionValue(OptionName, TadbirAPIExtender.EncodeStringToHex(OptionValue), OptionUserId);
        }

        /// <summary>
        /// Appends the encoded text under the prefixed name and leaves the cache untouched.
        /// </summary>
        public bool UnicodeAppendOptionValue(string OptionName, string OptionValue)
        {
            return TadbirAPI.Dashboard_AppendOptionValue(OptionsPrefix + OptionName, TadbirAPIExtender.EncodeStringToHex(OptionValue), OptionUserId);
        }

        /// <summary>
        /// Reads the prefixed option and decodes it with DecodeStringFromHex. Any decoding
        /// exception is swallowed and null is returned, just as for a missing option.
        /// </summary>
        public string UnicodeGetOptionValue(string OptionName)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValue(OptionsPrefix + OptionName, OptionUserId, strInput))
            {
                try
                {
                    return TadbirAPIExtender.DecodeStringFromHex(strInput.ToString());
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Indexed form of UnicodeGetOptionValue, with the same null result for a missing entry or
        /// a decode failure.
        /// </summary>
        public string UnicodeGetOptionValueAt(string OptionName, int nIndex)
        {
            StringBuilder strInput = new StringBuilder(256);
            if (TadbirAPI.Dashboard_GetOptionValueAt(OptionsPrefix + OptionName, OptionUserId, nIndex, strInput))
            {
                try
                {
                    return TadbirAPIExtender.DecodeStringFromHex(strInput.ToString());
                }
                catch { }
            }
            return null;
        }
    }

    #endregion WidgetOptionsAPI

    #region WidgetSerializer

    /// <summary>
    /// Saves and restores a widget's serialized state in the __DashboardPageWidget__ table, one row
    /// per placed widget keyed by PageWidgetId. It opens a fresh SQL connection for every call.
    /// </summary>
    public class WidgetSerializer
    {
        /// <summary>
        /// The host returns an OLE DB style connection string, and SqlConnection rejects the
        /// Provider keyword. Only the exact segment "Provider=SQLOLEDB;" is removed; other
        /// spellings stay in place.
        /// </summary>
        static string ConnectionString
        {
            get 
            {
                StringBuilder sb = new StringBuilder(256);
                TadbirAPI.GetWorkspaceConnectionStr(sb);
                return sb.ToString().Replace("Provider=SQLOLEDB;", ""); 
            }
        }

        /// <summary>
        /// Returns false when Widget.Serialize throws or returns null, or when the update does not
        /// change exactly one row. Connection and command errors propagate to the caller.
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
                // The bytes are sent as an Image-typed input parameter sized to the data length.
                System.Data.SqlClient.SqlParameter Param = new System.Data.SqlClient.SqlParameter("@WidgetPropertyValues", System.Data.SqlDbType.Image, SerializedData.Length, System.Data.ParameterDirection.Input, false, 0, 0, null, System.Data.DataRowVersion.Current, SerializedData);
                Command.Parameters.Add(Param);
                Command.Parameters.AddWithValue("@Id", Widget.PageWidgetId);

                // Exactly one row must change; zero rows, meaning no row has this id, gives false.
                if (Command.ExecuteNonQuery() == 1)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the stored bytes and hands them to Widget.Deserialize, returning that method's
        /// result. It returns true without touching the widget when no row or several rows match.
        /// It returns false when the value cannot be cast to byte[] or Deserialize throws.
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
                            // A database NULL arrives as DBNull, and the cast then throws
                            // InvalidCastException, which the catch turns into false.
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
            // Reached only when the row count is not exactly 1.
            return true;
        }

    }    
 
    #endregion WidgetSerializer

    #region WidgetThreadSafeAttribute

    /// <summary>
    /// A class-level marker read by WidgetManager.IsWidgetThreadSafe; a widget without it counts as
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
        /// Set only through the constructor.
        /// </summary>
        public bool IsThreadSafe { get; private set; }
    }

    #endregion WidgetThreadSafeAttribute
}
