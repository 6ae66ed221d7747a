// Stand-in for the host program: the data tree of a case, the provider that reads and writes
// it, the case with its solver, and watches on the tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelneLia.WpfControls.Engineering;

namespace BelneLia.AspenCxs
{
    /// <summary>
    /// One node of the data tree: an id, attributes and ordered children.
    /// </summary>
    public class CxsNode
    {
        private readonly List<CxsNode> _children = new List<CxsNode>();
        private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>();

        public CxsNode(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public CxsNode Parent { get; private set; }

        /// <summary>
        /// The ids from the top of the tree joined by dots; the nameless root is left out.
        /// </summary>
        public string Path => Parent == null ? string.Empty : Parent.Parent == null ? Id : Parent.Path + "." + Id;

        /// <summary>
        /// id, child_count, child_ids and has_children come from the node itself, every other
        /// attribute from what was set; null where there is nothing.
        /// </summary>
        public object GetAttribute(string name)
        {
            switch (name)
            {
                case "id": return Id;
                case "child_count": return _children.Count;
                case "child_ids": return _children.Select(c => c.Id).ToArray();
                case "has_children": return _children.Count > 0 ? 1 : 0;
            }
            return _attributes.TryGetValue(name, out object value) ? value : null;
        }

        public void SetAttribute(string name, object value)
        {
            _attributes[name] = value;
        }

        /// <summary>
        /// The child with this id, else for "#N" the N-th child; null when there is none.
        /// </summary>
        public CxsNode Child(string id)
        {
            CxsNode child = _children.FirstOrDefault(c => c.Id == id);
            if (child == null && id.StartsWith("#") && int.TryParse(id.Substring(1), out int index) && index >= 0 && index < _children.Count)
            {
                child = _children[index];
            }
            return child;
        }

        /// <summary>
        /// Builds the tree: finds or adds each node of the dotted path below this one, then sets
        /// the attribute (when one is given) on the last.
        /// </summary>
        public CxsNode Set(string path, string attribute, object value)
        {
            CxsNode node = this;
            foreach (string id in path.Split('.'))
            {
                CxsNode child = node._children.FirstOrDefault(c => c.Id == id);
                if (child == null)
                {
                    child = new CxsNode(id) { Parent = node };
                    node._children.Add(child);
                }
                node = child;
            }
            if (attribute != null)
            {
                node.SetAttribute(attribute, value);
            }
            return node;
        }
    }

    /// <summary>
    /// Reads and writes the data tree of one case. Writes are kept until UpdateDataCache tells
    /// the watches about them.
    /// </summary>
    public class CxsProvider
    {
        private readonly List<string> _changedPaths = new List<string>();

        public CxsProvider()
        {
            Case = new CxsCase();
        }

        public CxsNode Root { get; } = new CxsNode(string.Empty);

        public CxsCase Case { get; }

        /// <summary>
        /// Raised by UpdateDataCache with the paths of the nodes written since the last one.
        /// </summary>
        public event EventHandler<CxsDataChangedEventArgs> DataChanged;

        public CxsNode Find(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            CxsNode node = Root;
            foreach (string id in path.Split('.'))
            {
                node = node.Child(id);
                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>
        /// What a read returns: the attribute's value as a one-item list, a list of values for
        /// child_ids, or null where the node or the attribute is missing.
        /// </summary>
        public IEnumerable<object> Get(string path, string attribute)
        {
            object value = Find(path)?.GetAttribute(attribute);
            if (value == null)
            {
                return null;
            }
            return value is IEnumerable list && !(value is string) ? list.Cast<object>().ToArray() : new[] { value };
        }

        /// <summary>
        /// Writes one attribute of an existing node; false where the node does not exist.
        /// </summary>
        public bool Set(string path, string attribute, object value)
        {
            CxsNode node = Find(path);
            if (node == null)
            {
                return false;
            }
            node.SetAttribute(attribute, value);
            _changedPaths.Add(node.Path);
            return true;
        }

        /// <summary>
        /// Writes and refreshes. The forms pass null as the third argument; it is not used here.
        /// </summary>
        public void BatchSet(string path, string attribute, string qualifier, object value)
        {
            Set(path, attribute, value);
            UpdateDataCache();
        }

        public void BatchSetNoRefresh(CxsBatchRequestData requests)
        {
            foreach (CxsBatchRequest request in requests.Requests)
            {
                Set(request.Path, request.Attribute, request.Value);
            }
        }

        public void UpdateDataCache()
        {
            if (_changedPaths.Count == 0)
            {
                return;
            }
            string[] changed = _changedPaths.Distinct().ToArray();
            _changedPaths.Clear();
            DataChanged?.Invoke(this, new CxsDataChangedEventArgs(changed));
        }
    }

    public class CxsDataChangedEventArgs : EventArgs
    {
        public CxsDataChangedEventArgs(IReadOnlyList<string> paths)
        {
            Paths = paths;
        }

        public IReadOnlyList<string> Paths { get; }

        /// <summary>
        /// True when a written node is the watched one or lies below it.
        /// </summary>
        public bool Affects(string watchedPath)
        {
            return Paths.Any(p => p == watchedPath || p.StartsWith(watchedPath + "."));
        }
    }

    public class CxsBatchRequest
    {
        public CxsBatchRequest(string path, string attribute, string qualifier, object value)
        {
            Path = path;
            Attribute = attribute;
            Value = value;
        }

        public string Path { get; }

        public string Attribute { get; }

        public object Value { get; }
    }

    public class CxsBatchRequestData
    {
        private readonly List<CxsBatchRequest> _requests = new List<CxsBatchRequest>();

        public IReadOnlyList<CxsBatchRequest> Requests => _requests;

        public void AddRequest(CxsBatchRequest request)
        {
            _requests.Add(request);
        }
    }

    /// <summary>
    /// A watch on paths of the tree, as CxvViewModel.CreateCxsWatch gives it.
    /// </summary>
    public interface ICxsDataWatch
    {
        event EventHandler ValuesChanged;

        void AddWatch(string path, string attribute);

        void Unload();
    }

    public enum CxsSolverRunState
    {
        kSolverIdle,
        kSolverRunning,
    }

    public enum CxsMessageType
    {
        SimulationStarted,
        SimulationConvergenceInterrupted,
        SimulationFinished,
        SimulationFinishedPseudo,
    }

    public class CxsMessage
    {
        public CxsMessage(CxsMessageType messageType)
        {
            MessageType = messageType;
        }

        public CxsMessageType MessageType { get; }
    }

    public class CxsMessageEventArgs : EventArgs
    {
        public CxsMessageEventArgs(params CxsMessage[] messages)
        {
            Messages = messages;
        }

        public IReadOnlyList<CxsMessage> Messages { get; }
    }

    public class CxsCase
    {
        public CxsCase()
        {
            Solver = new CxsSolver(this);
        }

        public event EventHandler<CxsMessageEventArgs> Message;

        public CxsSolver Solver { get; }

        internal void OnMessage(CxsMessageType messageType)
        {
            Message?.Invoke(this, new CxsMessageEventArgs(new CxsMessage(messageType)));
        }
    }

    /// <summary>
    /// The host sets RunState when a run starts or ends; the case then sends its message and the
    /// shared status helper tells the forms.
    /// </summary>
    public class CxsSolver
    {
        private readonly CxsCase _case;
        private CxsSolverRunState _runState;

        internal CxsSolver(CxsCase owner)
        {
            _case = owner;
        }

        public CxsSolverRunState RunState
        {
            get { return _runState; }
            set
            {
                _runState = value;
                _case.OnMessage(value == CxsSolverRunState.kSolverRunning ? CxsMessageType.SimulationStarted : CxsMessageType.SimulationFinished);
                SimulatorStatusHelperForControls.Default.OnIsRunningChanged();
            }
        }
    }
}
