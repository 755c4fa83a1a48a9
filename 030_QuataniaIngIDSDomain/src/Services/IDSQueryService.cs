using System;
using System.Collections.Generic;
using System.Linq;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;

namespace QuataniaIng.IDSDomain.Services
{
    /// <summary>
    /// Which specifications to take: those declared for IfcVersion (all when empty).
    /// </summary>
    public class IDSQueryFilter
    {
        public string IfcVersion { get; set; } = "";

        internal bool Accepts(Specification s) =>
            string.IsNullOrEmpty(IfcVersion) || s.IfcVersions.Any(v => string.Equals(v, IfcVersion, StringComparison.OrdinalIgnoreCase));
    }

    public class IDSSpecifications
    {
        public List<Specification> SpecificationList { get; set; } = new List<Specification>();
    }

    /// <summary>
    /// Applicability entity names of the specifications, by IFC version.
    /// </summary>
    public class IDSClassNames
    {
        public Dictionary<string, List<string>> NamesByVersion { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public IEnumerable<string> GetNames(string ifcVersion) =>
            NamesByVersion.TryGetValue(ifcVersion ?? "", out List<string> l) ? l : Enumerable.Empty<string>();
    }

    public class IDSQueryService
    {
        private readonly IDS ids;

        public IDSQueryService(IDS _ids)
        {
            ids = _ids;
        }

        public IDSSpecifications GetSpecifications(IDSQueryFilter filter)
        {
            return new IDSSpecifications { SpecificationList = ids.Specifications.Where(t => filter == null || filter.Accepts(t)).ToList() };
        }

        public IDSClassNames GetClassNamesByVersions()
        {
            IDSClassNames res = new IDSClassNames();
            foreach (Specification s in ids.Specifications)
            {
                string name = s.HasApplicability() ? s.Applicability.Entity.QName() : "";
                if (name == "")
                    continue;
                foreach (string v in s.IfcVersions)
                {
                    if (!res.NamesByVersion.ContainsKey(v))
                        res.NamesByVersion.Add(v, new List<string>());
                    if (!res.NamesByVersion[v].Contains(name))
                        res.NamesByVersion[v].Add(name);
                }
            }
            return res;
        }
    }
}
