// Stand-in for Entitas's matchers (library not available here): all-of / any-of / none-of index sets, deduplicated
// and sorted, compared by value so that equal matchers share one group. componentNames only affect ToString.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Entitas {

    public interface IMatcher<TEntity> where TEntity : class, IEntity {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity {
        int[] allOfIndices { get; }
        int[] anyOfIndices { get; }
        int[] noneOfIndices { get; }
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity { }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity {
        INoneOfMatcher<TEntity> NoneOf(params int[] indices);
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity {
        IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
        IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    /// AnyOf/NoneOf on an instance change that instance and return it (as in Entitas), so they are only called on
    /// fresh matchers, never on the cached single-index ones.
    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity {
        static readonly int[] None = new int[0];

        int[] _allOf = None, _anyOf = None, _noneOf = None;
        int[] _indices;
        int _hash;
        bool _isHashCached;

        public string[] componentNames { get; set; }
        public int[] allOfIndices { get { return _allOf; } }
        public int[] anyOfIndices { get { return _anyOf; } }
        public int[] noneOfIndices { get { return _noneOf; } }
        public int[] indices { get { return _indices ?? (_indices = Distinct(_allOf.Concat(_anyOf).Concat(_noneOf))); } }

        Matcher() { }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) {
            return new Matcher<TEntity> { _allOf = Distinct(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)AllOf(MergeIndices(matchers));
            matcher.componentNames = NamesOf(matchers);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) {
            return new Matcher<TEntity> { _anyOf = Distinct(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) {
            var matcher = (Matcher<TEntity>)AnyOf(MergeIndices(matchers));
            matcher.componentNames = NamesOf(matchers);
            return matcher;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices) {
            _anyOf = Distinct(indices);
            Changed();
            return this;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers) {
            componentNames = componentNames ?? NamesOf(matchers);
            return ((IAllOfMatcher<TEntity>)this).AnyOf(MergeIndices(matchers));
        }

        public INoneOfMatcher<TEntity> NoneOf(params int[] indices) {
            _noneOf = Distinct(indices);
            Changed();
            return this;
        }

        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
            componentNames = componentNames ?? NamesOf(matchers);
            return NoneOf(MergeIndices(matchers));
        }

        public bool Matches(TEntity entity) {
            foreach (var i in _allOf) if (!entity.HasComponent(i)) return false;
            if (_anyOf.Length > 0) {
                var any = false;
                foreach (var i in _anyOf) if (entity.HasComponent(i)) { any = true; break; }
                if (!any) return false;
            }
            foreach (var i in _noneOf) if (entity.HasComponent(i)) return false;
            return true;
        }

        public override bool Equals(object obj) {
            var other = obj as Matcher<TEntity>;
            return other != null && _allOf.SequenceEqual(other._allOf) && _anyOf.SequenceEqual(other._anyOf)
                && _noneOf.SequenceEqual(other._noneOf);
        }

        public override int GetHashCode() {
            if (!_isHashCached) {
                // System.HashCode is seeded per process, so this value changes between runs.
                // Entitas mixes the indices with fixed multipliers instead. Equal matchers still
                // hash alike within one run.
                var hash = new HashCode();
                foreach (var i in _allOf) hash.Add(i);
                hash.Add(-1);
                foreach (var i in _anyOf) hash.Add(i);
                hash.Add(-2);
                foreach (var i in _noneOf) hash.Add(i);
                _hash = hash.ToHashCode();
                _isHashCached = true;
            }
            return _hash;
        }

        public override string ToString() {
            var sb = new StringBuilder();
            Append(sb, "AllOf", _allOf);
            Append(sb, "AnyOf", _anyOf);
            Append(sb, "NoneOf", _noneOf);
            return sb.ToString();
        }

        void Append(StringBuilder sb, string prefix, int[] set) {
            if (set.Length == 0) return;
            if (sb.Length > 0) sb.Append('.');
            sb.Append(prefix).Append('(');
            for (int i = 0; i < set.Length; i++) {
                if (i > 0) sb.Append(", ");
                var index = set[i];
                // An index at or past the end of componentNames prints as its number here. Entitas
                // indexes the names array without that check, so it throws there.
                sb.Append(componentNames != null && index < componentNames.Length ? componentNames[index] : index.ToString());
            }
            sb.Append(')');
        }

        void Changed() {
            _indices = null;
            _isHashCached = false;
        }

        static int[] Distinct(IEnumerable<int> indices) {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }

        /// Each matcher to merge must stand for exactly one component index.
        static int[] MergeIndices(IMatcher<TEntity>[] matchers) {
            var merged = new int[matchers.Length];
            for (int i = 0; i < matchers.Length; i++) {
                var matcherIndices = matchers[i].indices;
                if (matcherIndices.Length != 1) {
                    throw new EntitasException("matcher.indices.Length must be 1 but was " + matcherIndices.Length + " (" + matchers[i] + ")",
                        "Only matchers for a single component can be merged.");
                }
                merged[i] = matcherIndices[0];
            }
            return merged;
        }

        static string[] NamesOf(IMatcher<TEntity>[] matchers) {
            foreach (var m in matchers) {
                var names = (m as Matcher<TEntity>)?.componentNames;
                if (names != null) return names;
            }
            return null;
        }
    }
}
