using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common.Controls
{
    /// <summary>Makes and edits entities of type T for a completion model's add and edit buttons.</summary>
    public interface IEntityEditFactory<T>
    {
        T MakeNewEntity(string name);

        void ShowEntityEditor(T entity);
    }

    public interface IEntityEditFactory
    {
        object MakeNewEntity(string name);

        void ShowEntityEditor(object entity);
    }

    /// <summary>Serves a typed factory where an untyped one is asked for.</summary>
    public class IEntityEditFactoryNoGenImpl<T> : IEntityEditFactory
    {
        private readonly IEntityEditFactory<T> factory;

        public IEntityEditFactoryNoGenImpl(IEntityEditFactory<T> factory)
        {
            this.factory = factory;
        }

        public object MakeNewEntity(string name) => factory.MakeNewEntity(name);

        public void ShowEntityEditor(object entity) => factory.ShowEntityEditor((T)entity);
    }

    /// <summary>
    /// The entities a completion editor offers: the not-deleted entities of type T that pass every hard filter,
    /// after the custom string when there is one.
    /// </summary>
    public class EntityCompletionDataModel<T> where T : Entity
    {
        private readonly List<Func<T, bool>> hardFilters = new List<Func<T, bool>>();
        private string customString;

        public IEntityEditFactory EditorFactory { get; set; }
        public bool CanShowAddButton { get; set; }
        public bool CanShowEditButton { get; set; }

        public void InitCustomString(string text)
        {
            customString = text;
        }

        public void AddHardFilter(string name, Func<T, bool> filter)
        {
            hardFilters.Add(filter);
        }

        public IList<object> Items
        {
            get
            {
                var entities = EntityManager.INSTANCE.GetAllNotDeleted<T>().Where(e => hardFilters.All(filter => filter(e)));
                return (customString == null ? Enumerable.Empty<object>() : new object[] { customString }).Concat(entities).ToList();
            }
        }
    }

    public class CardDiscountCompletionModel : EntityCompletionDataModel<DiscountCardType>
    {
    }
}
