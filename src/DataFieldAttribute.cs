using System;

namespace GameKit {
    /// <summary>
    /// Names a data field, and its type, that the generated component for this constant carries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class DataFieldAttribute : Attribute {
        public readonly string name;
        public readonly Type type;

        public DataFieldAttribute(string name, Type type) {
            this.name = name;
            this.type = type;
        }
    }
}
