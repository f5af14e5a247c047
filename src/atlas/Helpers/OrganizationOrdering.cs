namespace atlas.Helpers
{
    /// <summary>
    /// Lists organizations as a tree: each organization is followed by its child organizations
    /// (ParentOrgId), depth first, siblings kept in the order given. Organizations whose parent is
    /// not in the list start a branch of their own.
    /// </summary>
    public static class OrganizationOrdering
    {
        public static List<T> OrderByNestedOrg<T>(this IEnumerable<T> organizations)
        {
            var idProperty = typeof(T).GetProperty("Id");
            var parentProperty = typeof(T).GetProperty("ParentOrgId");
            var list = organizations.ToList();
            int? IdOf(T org) => (int?)idProperty.GetValue(org);
            int? ParentOf(T org) => (int?)parentProperty.GetValue(org);

            var ids = list.Select(IdOf).ToHashSet();
            var childrenOf = list.Where(o => ParentOf(o) != null && ids.Contains(ParentOf(o)))
                .GroupBy(ParentOf)
                .ToDictionary(g => g.Key, g => g.ToList());
            var ordered = new List<T>(list.Count);
            var placed = new HashSet<int?>();

            void Place(T org)
            {
                if (!placed.Add(IdOf(org))) return;
                ordered.Add(org);
                if (childrenOf.TryGetValue(IdOf(org), out var children))
                {
                    foreach (var child in children) Place(child);
                }
            }

            foreach (var org in list.Where(o => ParentOf(o) == null || !ids.Contains(ParentOf(o))))
            {
                Place(org);
            }
            // Organizations caught in a parent loop have no root above them; they follow in the
            // order given.
            foreach (var org in list)
            {
                Place(org);
            }
            return ordered;
        }
    }
}
