// Stand-in for Entitas's automatic entity reference counting (library not available here): IAERC and SafeAERC,
// which records each owner and throws on a double retain or a release by an owner that never retained.
using System.Collections.Generic;

namespace Entitas {

    public interface IAERC {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    public sealed class SafeAERC : IAERC {
        readonly IEntity _entity;
        readonly HashSet<object> _owners = new HashSet<object>(ReferenceEqualityComparer.Instance);

        public SafeAERC(IEntity entity) { _entity = entity; }

        public int retainCount { get { return _owners.Count; } }
        public HashSet<object> owners { get { return _owners; } }

        public void Retain(object owner) {
            if (!_owners.Add(owner)) {
                throw new EntitasException("'" + owner + "' cannot retain " + _entity + "!\nOwner already retains this entity!",
                    "Check if you always release the entity when you're done with it.");
            }
        }

        public void Release(object owner) {
            if (!_owners.Remove(owner)) {
                throw new EntitasException("'" + owner + "' cannot release " + _entity + "!\nOwner does not retain this entity!",
                    "An entity can only be released from owners that retain it.");
            }
        }
    }
}
