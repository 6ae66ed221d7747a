// Stand-in for the host program: the base of every view model. It holds the parameters and the
// provider, expands data paths, reads and writes the tree and gives one data object per
// declaration.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BelneLia.AspenCxs.CxsViewModel.ViewData;

namespace BelneLia.AspenCxs.CxsViewModel
{
    /// <summary>
    /// What a form page knows of its view model: a read that gives the plain value.
    /// </summary>
    public interface ICxvViewModel
    {
        object ExpandDataPathAndGet(string dataPath, string attribute);
    }

    public class CxvViewModel : ICxvViewModel, INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private readonly Dictionary<CxvPropertyDeclaration, CxvPropertyData> _data = new Dictionary<CxvPropertyDeclaration, CxvPropertyData>();
        private bool _updated;
        private object _view;

        public event PropertyChangedEventHandler PropertyChanged;

        public CxsProvider ResolvedCxsProvider { get; private set; }

        /// <summary>
        /// The view model of the vector whose item this is.
        /// </summary>
        internal CxvViewModel Parent { get; private set; }

        internal IReadOnlyDictionary<string, object> Parameters => _parameters;

        /// <summary>
        /// True while the first UpdateData runs.
        /// </summary>
        public bool IsInitialUpdate { get; private set; }

        public object View
        {
            get { return _view; }
            set
            {
                _view = value;
                OnViewChanged();
            }
        }

        protected void Initialize(CxsProvider provider, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            ResolvedCxsProvider = provider;
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                _parameters[parameter.Key] = parameter.Value;
            }
        }

        internal void InitializeItem(CxvViewModel parent, string indexName, string index)
        {
            Parent = parent;
            ResolvedCxsProvider = parent.ResolvedCxsProvider;
            _parameters[indexName] = index;
        }

        public void UpdateData()
        {
            IsInitialUpdate = !_updated;
            _updated = true;
            try
            {
                OnUpdateData();
            }
            finally
            {
                IsInitialUpdate = false;
            }
            OnViewUpdateDisplayEvent();
        }

        protected virtual void OnUpdateData()
        {
            foreach (CxvPropertyData data in _data.Values.ToArray())
            {
                data.Refresh();
            }
        }

        protected object GetValue(CxvPropertyDeclaration declaration)
        {
            if (!_data.TryGetValue(declaration, out CxvPropertyData data))
            {
                data = declaration.Property.CreateData();
                data.Attach(this, declaration);
                _data[declaration] = data;
            }
            return data;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnSubPropertyDataChanged(CxvPropertyDeclaration pd, string subPropertyName)
        {
            OnPropertyChanged(pd.Name);
        }

        internal void RaiseSubPropertyDataChanged(CxvPropertyDeclaration pd, string subPropertyName)
        {
            OnSubPropertyDataChanged(pd, subPropertyName);
        }

        /// <summary>
        /// The parameter's value here, else in the view model of the vector, else the default.
        /// </summary>
        public object ResolveParameter(string name, object defaultValue = null)
        {
            if (_parameters.TryGetValue(name, out object value))
            {
                return value;
            }
            return Parent != null ? Parent.ResolveParameter(name, defaultValue) : defaultValue;
        }

        public void ResolveUpdateParameter(string name, object value)
        {
            _parameters[name] = value;
        }

        /// <summary>
        /// "name.Member": the member of the data object of the declaration called name.
        /// </summary>
        public object ResolveViewPropertyPath(string path)
        {
            string[] parts = path.Split('.');
            CxvPropertyDeclaration declaration = CxvPropertyDeclaration.Find(GetType(), parts[0]);
            object value = declaration == null ? null : GetValue(declaration);
            foreach (string member in parts.Skip(1))
            {
                value = value?.GetType().GetProperty(member)?.GetValue(value);
            }
            return value;
        }

        public void ResolveUpdateViewPropertyPath(string path, object value)
        {
            int last = path.LastIndexOf('.');
            object target = ResolveViewPropertyPath(path.Substring(0, last));
            target?.GetType().GetProperty(path.Substring(last + 1))?.SetValue(target, value);
        }

        /// <summary>
        /// The plain path: "@name" is the value of parameter name (itself a path or a child id),
        /// "@parent" goes one node up, "#N" is the N-th child, anything else a child id. Empty
        /// where a part does not resolve.
        /// </summary>
        public string ExpandDataPath(string dataPath)
        {
            var ids = new List<string>();
            return Expand(dataPath, ids) ? string.Join(".", ids) : string.Empty;
        }

        private bool Expand(string dataPath, List<string> ids)
        {
            if (string.IsNullOrEmpty(dataPath))
            {
                return false;
            }
            foreach (string part in dataPath.Split('.'))
            {
                if (part == "@parent")
                {
                    if (ids.Count == 0)
                    {
                        return false;
                    }
                    ids.RemoveAt(ids.Count - 1);
                }
                else if (part.StartsWith("@"))
                {
                    if (!Expand(CxsConverter.ValueToString(ResolveParameter(part.Substring(1))), ids))
                    {
                        return false;
                    }
                }
                else if (part.StartsWith("#") && int.TryParse(part.Substring(1), out int index))
                {
                    string[] children = CxsConverter.ValueToStringArray(ResolvedCxsProvider.Get(string.Join(".", ids), "child_ids"));
                    if (children == null || index < 0 || index >= children.Length)
                    {
                        return false;
                    }
                    ids.Add(children[index]);
                }
                else
                {
                    ids.Add(part);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads an attribute at the expanded path; a watch given records the path.
        /// </summary>
        public IEnumerable<object> ExpandDataPathAndGet(string dataPath, string attribute, object defaultValue = null, CxvPropertyWatch watch = null)
        {
            string path = ExpandDataPath(dataPath);
            IEnumerable<object> value = null;
            if (path.Length > 0)
            {
                watch?.Add(ResolvedCxsProvider, path);
                value = ResolvedCxsProvider.Get(path, attribute);
            }
            return value ?? (defaultValue == null ? null : new[] { defaultValue });
        }

        object ICxvViewModel.ExpandDataPathAndGet(string dataPath, string attribute)
        {
            return CxsConverter.First(ExpandDataPathAndGet(dataPath, attribute));
        }

        /// <summary>
        /// Writes and refreshes; false where the path does not resolve to a node.
        /// </summary>
        public bool ExpandDataPathAndSet(string dataPath, string attribute, object value)
        {
            string path = ExpandDataPath(dataPath);
            if (path.Length == 0 || !ResolvedCxsProvider.Set(path, attribute, value))
            {
                return false;
            }
            ResolvedCxsProvider.UpdateDataCache();
            return true;
        }

        public ICxsDataWatch CreateCxsWatch()
        {
            return new CxvPropertyWatch(ResolvedCxsProvider);
        }

        public virtual void Unload()
        {
        }

        protected virtual void OnViewChanged()
        {
        }

        public virtual void OnViewClosed()
        {
        }

        protected virtual void OnViewUpdateDisplayEvent()
        {
        }
    }
}
