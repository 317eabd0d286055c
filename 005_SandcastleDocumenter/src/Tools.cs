namespace SandcastleDocumenter
{
	public class Tools
	{
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="Beep")]
		public static extern void Beep(int freq, int duration);

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="Sleep")]
		public static extern void Sleep(int duration);

		private static System.Nullable<bool> mDesignMode;

		public static bool DesignMode {
			get {
				// The result is cached after the first read; it is true when the process command
				// line contains "\ide\devenv.exe".
				if (!mDesignMode.HasValue) mDesignMode = new System.Nullable<bool>( !(System.Environment.CommandLine.ToLower().IndexOf("\\ide\\devenv.exe")==-1) );
				return mDesignMode.Value;
			}
		}

		public static string ExpandPath(string path)
		{
			string serverName = null;
			string localName = null;
			char separatorChar;

			// Get the name of the server or drive...
			int i = path.IndexOf("?");
			// Only a colon before the first '?' counts, so a colon inside a query string is not
			// taken as the drive or scheme separator; with no '?' the whole string is searched.
			i = path.LastIndexOf(":", i==-1 ? path.Length-1 : i);
			if(i != -1)
			{
				for(i++; i < path.Length && (path[i]=='/' || path[i]=='\\'); i++) ;
				serverName = path.Substring(0, i);
				localName = path.Substring(i);

				if(serverName.EndsWith("\\"))
				{
					// Cut serverName back to the colon plus one backslash, so "C:\\\\a" keeps
					// "C:\" and the extra backslashes are dropped.
					serverName = serverName.Substring(0, serverName.LastIndexOf(":") + 2);
					separatorChar = '\\';
				}
				else
					separatorChar = '/';
			}
			else
			{
				serverName = "";
				localName = path;

				// With no colon, a leading '/' makes the path a forward-slash path; anything else
				// is treated as a Windows path.
				separatorChar = (path.StartsWith("/")) ? '/' : '\\';
			}

			// Get the server name...
			if(serverName.EndsWith("//"))
			{
				i = localName.IndexOf("/");
				if(i == -1)
					i = localName.IndexOf('\\');
				// A host with nothing after it is ended with a separator.
				if(i == -1)
					i = (localName += "/").Length - 1;
				serverName = serverName + localName.Substring(0, i) + "/";
				localName = localName.Substring(i + 1);
			}
			else if(serverName.EndsWith("\\\\"))
			{
				i = localName.IndexOf('\\');
				if(i == -1)
					i = localName.IndexOf('/', 2);
				serverName = serverName + localName.Substring(0, i) + "\\";
				localName = localName.Substring(i + 1);
			}
			else if(localName.StartsWith("//"))
			{
				// A leading "//" or "\\" marks a network share, so the share's host moves into
				// serverName and is never collapsed by "..".
				i = localName.IndexOf('/', 2);
				if(i == -1)
					i = localName.IndexOf('\\', 2);
				if(i == -1)
					i = (localName += "/").Length - 1;
				serverName = localName.Substring(0, i) + "/";
				localName = localName.Substring(i + 1);
			}
			else if(localName.StartsWith("\\\\"))
			{
				i = localName.IndexOf('\\', 2);
				if(i == -1)
					i = localName.IndexOf('/', 2);
				if(i == -1)
					i = (localName += "\\").Length - 1;
				serverName = localName.Substring(0, i) + "\\";
				localName = localName.Substring(i + 1);
			}
			else if(localName.StartsWith("/") || localName.StartsWith("\\"))
			{
				// A single leading separator roots the path, so it is kept like a drive and ".."
				// does not climb above it.
				serverName = localName.Substring(0, 1);
				localName = localName.Substring(1);
			}

			// Turn the other separator into the chosen one before splitting, so mixed paths such
			// as "a\b/c" become three segments.
			string[] dirs = localName.Replace((separatorChar == '/' ? '\\' : '/'), separatorChar).Split(separatorChar);
			System.Collections.Generic.List<string> outDirs = new System.Collections.Generic.List<string>();

			for(i = 0; i < dirs.Length; i++)
				if(dirs[i] == "..")
				{
					// A ".." cancels the previous real segment. With nothing to cancel it is kept
					// only for relative paths; above a drive or server it is dropped. For example
					// "../x/../y" gives "../y".
					if(outDirs.Count > 0 && outDirs[outDirs.Count - 1] != "..")
						outDirs.RemoveAt(outDirs.Count - 1);
					else
						if(string.IsNullOrEmpty(serverName))
							outDirs.Add("..");
				}
				else if(dirs[i] != ".")
				{					
					// Empty segments from doubled separators are skipped, so "a//b" becomes "a/b".
					if(!string.IsNullOrEmpty(dirs[i]))
						outDirs.Add(dirs[i]);
				}

			string outName = serverName;
			for(i = 0; i < outDirs.Count; i++)
			{
				if(i != 0)
					outName += separatorChar;
				outName += outDirs[i];
			}

			// Keep a trailing separator if the input had one, so a directory path still reads as a
			// directory.
			if(path.EndsWith(separatorChar + "") && !outName.EndsWith(separatorChar + ""))
				outName += separatorChar;
			return outName;
		}

		public static bool IsAbsolutePath(string path)
		{
			if(path.ToLower().StartsWith("file:///"))
				return path.IndexOf(":", 8) != -1 || path.ToLower().StartsWith("file:///\\\\");
			// A UNC prefix or any colon, whether a drive letter or a URL scheme, makes the path
			// absolute.
			return path.StartsWith("\\\\") || path.IndexOf(":") != -1;
		}

		/// <summary>
        /// Given a type name in the form of assemblyname,typename or typename, assemblyname and typename, find the
		/// appropriate type definition.
		/// <para/>If one or more assembly names is specified, the referenced assemblies will be searched for the
		/// specified type in the order they are listed.  Type names are case sensitive.
		/// </summary>
		/// <param name="typeName">A type name</param>
		/// <returns>The type's definition if found or null if not found.</returns>
		public static System.Type GetType(string typeName)
		{
			return GetType(typeName, false, false);
		}

		/// <summary>
		/// Given a type name in the form of assemblyname,typename or typename, assemblyname and typename, find the
		/// appropriate type definition.
		/// <para/>If one or more assembly names is specified, the referenced assemblies will be searched for the
		/// specified type in the order they are listed.  Type names are case sensitive.
		/// </summary>
		/// <param name="typeName">A type name</param>
		/// <param name="throwOnError">True to throw an exception when an error occurs, false to just return a null.</param>
		/// <returns>The type's definition if found or null if not found and throwOnError is false.</returns>
		public static System.Type GetType(string typeName, bool throwOnError)
		{
			return GetType(typeName, throwOnError, false);
		}

		private static System.Collections.Generic.Dictionary<string, System.Type> mTypeList = new System.Collections.Generic.Dictionary<string, System.Type>();

		/// <summary>
		/// Given a type name in the form of assemblyname.typename or typename, assemblyname and typename, find the
		/// appropriate type definition.
		/// <para/>If one or more assembly names is specified, the referenced assemblies will be searched for the
		/// specified type in the order they are listed.  Type names are case sensitive.
		/// </summary>
		/// <param name="typeName">A type name</param>
		/// <param name="throwOnError">True to throw an exception when an error occurs, false to just return a null.</param>
		/// <param name="ignoreCase">True to ignore case, false to make it case sensitive.</param>
		/// <returns>The type's definition if found or null if not found and throwOnError is false.</returns>
		public static System.Type GetType(string typeName, bool throwOnError, bool ignoreCase)
		{
			// Successful lookups are cached under the exact string given and whether case was
			// ignored. Failed ones are not cached, so they are searched again each time.
			string key = ignoreCase + ":" + typeName;
			if(mTypeList.ContainsKey(key))
				return mTypeList[key];

			System.Type t = null;

			try {
				t = System.Type.GetType(typeName, true, ignoreCase);
			} catch(System.Exception e)
			{
				// When the normal resolution fails, search the entry assembly and its references
				// first. The directory scan runs only when there is no entry assembly and
				// ApplicationAssemblyFilename has been set.
				System.Reflection.Assembly assem = System.Reflection.Assembly.GetEntryAssembly();
				if(assem != null)
					t = FindType(assem, typeName, ignoreCase, new System.Collections.Generic.HashSet<System.Reflection.Assembly>());
				else if(t == null && mApplicationAssemblyFilename != null)
				{
					System.IO.DirectoryInfo dirInfo = System.IO.Directory.GetParent(mApplicationAssemblyFilename);
					t = FindType(dirInfo, typeName, ignoreCase);
				}

				if(t == null)
					if(throwOnError)
						throw e;
			}

			if(t != null)
				mTypeList[key] = t;
			return t;
		}

		private static System.Type FindType(System.IO.DirectoryInfo directoryInfo, string typeName, bool ignoreCase)
		{
			System.IO.FileInfo[] files = directoryInfo.GetFiles("*.dll");
			for(int i = 0; i < files.Length; i++)
			{
				// Each DLL's file name minus ".dll" is used as an assembly name. Subdirectories
				// are then searched depth-first, and the first match wins.
				System.Type type = System.Type.GetType(typeName + ", " + files[i].Name.Substring(0, files[i].Name.Length - 4), false, ignoreCase);
				if(type != null)
					return type;
			}

			System.IO.DirectoryInfo[] dirs = directoryInfo.GetDirectories();
			for(int i = 0; i < dirs.Length; i++)
			{
				System.Type type = FindType(dirs[i], typeName, ignoreCase);
				if(type != null)
					return type;
			}
			
			return null;
		}

		private static System.Type FindType(System.Reflection.Assembly assembly, string typeName, bool ignoreCase, System.Collections.Generic.HashSet<System.Reflection.Assembly> searched)
		{
			// Each assembly is searched once, so references that lead back to it end the recursion.
			if(!searched.Add(assembly))
				return null;

			System.Type type = assembly.GetType(typeName, false, ignoreCase);
			if(type != null)
				return type;

			System.Reflection.AssemblyName[] referencedAssemblies = assembly.GetReferencedAssemblies();
			for(int i = 0; i < referencedAssemblies.Length; i++)
			{
				// A reference that cannot be loaded is passed over.
				System.Reflection.Assembly	referencedAssembly;
				try {
					referencedAssembly = System.Reflection.Assembly.Load(referencedAssemblies[i]);
				} catch(System.Exception) {
					continue;
				}
				type = FindType(referencedAssembly, typeName, ignoreCase, searched);
				if(type != null)
					return type;
			}

			return null;
		}

		private static string mApplicationAssemblyFilename = null;

		/// <summary>
		/// This attribute is used to determine the path to an application's assembly when is isn't using
		/// Reflection.Asssembly.LoadFrom(...) to load the assembly directly from its correct location.
		/// </summary>
		internal static string ApplicationAssemblyFilename
		{
			get { return mApplicationAssemblyFilename; }
			set { mApplicationAssemblyFilename = value; }    
		}

		/// <summary>
		/// This method tests to see if two Object references are referring to the same Object.
		/// <para/>For value types (primative types such as int, double, etc.) an equality check
		/// is performed.  For reference types (objects) an inequality check is then performed
		/// to see if both variables are referring to the same object instance.
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		/// <returns>True if the two values are equal, False if they are not.</returns>
		public static bool ObjectValueEquals(object obj1, object obj2)
		{
			// After Equals succeeds, IComparable types must also compare as zero.
			if(object.Equals(obj1, obj2))
				if(obj1 is System.IComparable)
					return (obj1 as System.IComparable).CompareTo(obj2) == 0;
				else
					return true;

			// Arrays are equal when their lengths match and each element compares equal by
			// recursion, so nested arrays are compared by value too.
			if(obj1 is System.Array && obj2 is System.Array)
			{
				if((obj1 as System.Array).Length != (obj2 as System.Array).Length)
					return false;

				for(int i = 0; i < (obj1 as System.Array).Length; i++)
					if(!Tools.ObjectValueEquals((obj1 as System.Array).GetValue(i), (obj2 as System.Array).GetValue(i)))
						return false;

				return true;
			}

			return false;
	    }

		/// <summary>
		/// This method checks to see if the specified instance of a type supports the specified interface type.
		/// </summary>
		/// <param name="classType">The instance of a type whose class definition we want to check for support of the specified interface.</param>
		/// <param name="interfaceType">The interface type that we want to test.</param>
		/// <returns>True if the type supports the interface, false if it doesn't.</returns>
		public static bool TypeSupportsInterface(System.Type classType, System.Type interfaceType)
		{
			if(!interfaceType.IsInterface)
				throw new System.Exception("The specified type is not an interface-type (" + interfaceType.ToString() + ").");

			System.Type[] interfaceTypes = classType.GetInterfaces();

			// Matches the interface itself or any type listed as its subclass among the
			// implemented interfaces.
			for(int i = interfaceTypes.Length - 1; i >= 0; i--)
				if(interfaceTypes[i] == interfaceType || interfaceTypes[i].IsSubclassOf(interfaceType))
					return true;

			return false;
		}

		/// <summary>
		/// This method checks to see if the specified instance of a type is or dirives
		/// from the specified type.
		/// </summary>
		/// <param name="classType">The instance of a type whose class definition we want to check</param>
		/// <param name="baseType">The base type that we want to test.</param>
		/// <returns>True if the type is descendent of the base type, false if it doesn't.</returns>
		public static bool TypeIsOrInheritsFrom(System.Type classType, System.Type baseType)
	    {
			return classType == baseType || classType.IsSubclassOf(baseType);
		}
	}
}
