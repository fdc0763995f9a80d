/*
 * Builds NHibernate mappings by convention for every class in the Płatnik and Zeus entity
 * namespaces, for Baza.Otworz.
 */
using Meltalix.DB.Model;
using NHibernate.Cfg.MappingSchema;
using NHibernate.Mapping.ByCode;
using Platnik.DB.Entities;
using System.Linq;

namespace Meltalix.DB
{
    /// <summary>
    /// Mapowanie encji bazy Płatnika i bazy Zeusa: tabele i kolumny nazywają się jak klasy i właściwości
    /// </summary>
    public static class Mapowanie
    {
        public static HbmMapping Utworz()
        {
            var mapper = new ConventionModelMapper();
            // Native IDs are assigned by the database when an entity is saved.
            mapper.BeforeMapClass += (inspector, type, map) => map.Id(id => id.Generator(Generators.Native));
            mapper.BeforeMapBag += (inspector, member, map) =>
            {
                // The key column is named after the owning class, e.g. ZusRCA's list gets column
                // ZusRCA, and Cascade.All saves children with their parent.
                map.Key(key => key.Column(member.GetContainerEntity(inspector).Name));
                map.Cascade(Cascade.All);
            };
            var encje = new[] { typeof(Zestaw), typeof(Kontrahent) }.SelectMany(encja => encja.Assembly.GetTypes().Where(t => t.Namespace == encja.Namespace));
            return mapper.CompileMappingFor(encje);
        }
    }
}
