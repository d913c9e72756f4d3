// Stand-in for Entitas's EntitasException and CollectionExtension (library not available here): message plus hint,
// and SingleEntity, which throws unless the collection holds exactly one entity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

    public class EntitasException : Exception {
        public EntitasException(string message, string hint)
            : base(hint != null ? message + "\n" + hint : message) { }
    }

    public static class CollectionExtension {
        public static TEntity SingleEntity<TEntity>(this ICollection<TEntity> collection) where TEntity : IEntity {
            if (collection.Count != 1) {
                throw new EntitasException("Expected exactly one entity in collection but found " + collection.Count + "!",
                    "Use collection.SingleEntity() only when you are sure that there is exactly one entity.");
            }
            return collection.First();
        }
    }
}
