// Working replacement for Entitas matchers: AllOf / AnyOf / NoneOf index sets with value equality.
using System.Linq;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] allOfIndices { get; }
        int[] anyOfIndices { get; }
        int[] noneOfIndices { get; }
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity
    {
        INoneOfMatcher<TEntity> NoneOf(params int[] indices);
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity
    {
        IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
        IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    public partial class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        /// <summary>
        /// Unset lists are empty arrays here; Entitas leaves them null and its Matches skips the
        /// null lists.
        /// </summary>
        public int[] allOfIndices { get; private set; } = new int[0];
        public int[] anyOfIndices { get; private set; } = new int[0];
        public int[] noneOfIndices { get; private set; } = new int[0];
        public string[] componentNames { get; set; }

        public int[] indices => distinct(allOfIndices.Concat(anyOfIndices).Concat(noneOfIndices));

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) => new Matcher<TEntity> { allOfIndices = distinct(indices) };

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) => ((Matcher<TEntity>)AllOf(single(matchers))).namesFrom(matchers);

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) => new Matcher<TEntity> { anyOfIndices = distinct(indices) };

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) => ((Matcher<TEntity>)AnyOf(single(matchers))).namesFrom(matchers);

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices)
        {
            anyOfIndices = distinct(indices);
            return this;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers) => ((IAllOfMatcher<TEntity>)this).AnyOf(single(matchers));

        public INoneOfMatcher<TEntity> NoneOf(params int[] indices)
        {
            noneOfIndices = distinct(indices);
            return this;
        }

        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) => NoneOf(single(matchers));

        public bool Matches(TEntity entity) =>
            allOfIndices.All(entity.HasComponent)
            && (anyOfIndices.Length == 0 || anyOfIndices.Any(entity.HasComponent))
            && !noneOfIndices.Any(entity.HasComponent);

        static int[] distinct(System.Collections.Generic.IEnumerable<int> indices) => indices.Distinct().OrderBy(i => i).ToArray();

        static int[] single(IMatcher<TEntity>[] matchers) => matchers.Select(m => m.indices.Length == 1
            ? m.indices[0] : throw new EntitasException("Matcher " + m + " must have exactly one index!", null)).ToArray();

        Matcher<TEntity> namesFrom(IMatcher<TEntity>[] matchers)
        {
            componentNames = matchers.OfType<Matcher<TEntity>>().Select(m => m.componentNames).FirstOrDefault(n => n != null);
            return this;
        }

        public override bool Equals(object obj) => obj is Matcher<TEntity> m && m.GetType() == GetType()
            && m.allOfIndices.SequenceEqual(allOfIndices) && m.anyOfIndices.SequenceEqual(anyOfIndices) && m.noneOfIndices.SequenceEqual(noneOfIndices);

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (var list in new[] { allOfIndices, anyOfIndices, noneOfIndices })
            {
                hash = hash * 397 + 1;
                foreach (var index in list) hash = hash * 31 + index;
            }
            return hash;
        }

        public override string ToString() => (part("AllOf", allOfIndices) + part(".AnyOf", anyOfIndices) + part(".NoneOf", noneOfIndices)).TrimStart('.');

        string part(string name, int[] list) => list.Length == 0 ? ""
            : name + "(" + string.Join(", ", list.Select(i => componentNames != null ? componentNames[i] : i.ToString())) + ")";
    }
}
