/*
 * Converts where a discount applies between the checkbox tree shown in the UI and the discount
 * entity, in both directions. Which direction's entity field is used depends on the visual
 * configuration: restaurant sections in RMS mode, departments in chain mode. On the way in, a null
 * field means every place is selected, and only a partial selection is stored as an explicit set.
 * On the way out, leaf nodes are built first and parent nodes are derived from them. Parent
 * checkbox states therefore always reflect the states of their children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.DiscountSystem
{
    /// <summary>
    /// Класс отвечает за конвертацию мест действия скидок из нативной внутренней модели в модель для работы с бэком
    /// и обратно
    /// </summary>
    public class DiscountPlacesConverter
    {
        /// <summary>
        /// Собирает и конвертирует места в модель DiscountType в необходимую структурную модель
        /// </summary>
        public static void DiscountPlacesFromNative(DiscountType discountType, DiscountTypeNative discountTypeNative)
        {
            // If neither RMS nor chain mode is active, the discount type is left unchanged.
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                discountType.Sections = GetDiscountPlacesFromNativeForRms(discountTypeNative);
            }
            else if (VisualConfiguration.INSTANCE.IsChain)
            {
                discountType.Departments = GetDiscountPlacesFromNativeForChain(discountTypeNative);
            }
        }

        /// <summary>
        /// Returns the checked departments only when at least one department is unchecked.
        /// Otherwise it returns null, which the reverse conversion reads as every department being
        /// selected.
        /// </summary>
        private static HashSet<DepartmentEntity> GetDiscountPlacesFromNativeForChain(DiscountTypeNative discountTypeNative)
        {
            if (discountTypeNative.DiscountPlaces == null)
            {
                return null;
            }
            var result = new HashSet<DepartmentEntity>();
            // Records whether the selection is partial; the returned set is only worth keeping in
            // that case.
            bool addedUnchecked = false;
            // Nodes that are not meaningful entities, such as the root or parent nodes, are
            // skipped, so their derived states never count toward the selection.
            foreach (var checkedPlace in discountTypeNative.DiscountPlaces.Where(place => place.IsMeaningfulEntity))
            {
                if (checkedPlace.Included == CheckState.Checked)
                {
                    result.Add(EntityManager.INSTANCE.Get<DepartmentEntity>(checkedPlace.PlaceId));
                }
                else
                {
                    addedUnchecked = true;
                }
            }
            // Example: A checked and B unchecked gives {A}. A and B both checked gives null. No
            // meaningful places at all also gives null.
            return addedUnchecked ? result : null;
        }

        /// <summary>
        /// Mirrors the chain method but resolves restaurant sections into a list. It applies the
        /// same rule that null stands for all sections.
        /// </summary>
        private static List<RestaurantSection> GetDiscountPlacesFromNativeForRms(DiscountTypeNative discountTypeNative)
        {
            if (discountTypeNative.DiscountPlaces == null)
            {
                return null;
            }
            var result = new List<RestaurantSection>();
            bool addedUnchecked = false;
            foreach (var checkedPlace in discountTypeNative.DiscountPlaces.Where(place => place.IsMeaningfulEntity))
            {
                if (checkedPlace.Included == CheckState.Checked)
                {
                    result.Add(EntityManager.INSTANCE.Get<RestaurantSection>(checkedPlace.PlaceId));
                }
                else
                {
                    addedUnchecked = true;
                }
            }
            return addedUnchecked ? result : null;
        }

        /// <summary>
        /// Конвертирует Entity <see cref="DiscountType"/> в список нативных мест <see cref="IList{DiscountPlace}"/>,
        /// то есть проставляет отображаемые чекбоксы в дереве с учётом состояния дочерних и родительских компонентов
        /// </summary>
        public static IList<DiscountPlace> DiscountPlacesToNative(DiscountType discountType)
        {
            List<DiscountPlace> finalList = new List<DiscountPlace>();

            //Обработка для РМС
            if (VisualConfiguration.INSTANCE.IsRMS)
            {
                // The root node has id Guid.Empty and no parent. Every section node below uses
                // Guid.Empty as its parent id so that it hangs under this root.
                finalList.Add(new DiscountPlace(Guid.Empty, Resources.AllDiscountPlaces, false, null, CheckState.Checked, true));
                foreach (var restaurantSection in EntityManager.INSTANCE.GetAllNotDeleted<RestaurantSection>())
                {
                    // отображаем только не пустые залы
                    if (restaurantSection.NotDeletedTables.Any())
                    {
                        // A null Sections value, or a null discount type, marks every section as
                        // checked. This matches the null returned when nothing was unchecked.
                        bool isChecked = discountType?.Sections == null || discountType.Sections.Contains(restaurantSection);
                        finalList.Add(new DiscountPlace(restaurantSection.Id, restaurantSection.NameLocal, true, Guid.Empty,
                            isChecked ? CheckState.Checked : CheckState.Unchecked, true));
                    }
                }
            }
            else if (VisualConfiguration.INSTANCE.IsChain)
            {
                ////Обработка для сети
                finalList.AddRange(GetDiscountPlaces(discountType));

                ////Добавление значений родителей
                finalList.AddRange(GetParentDiscountPlaces(finalList));
            }
            return finalList;
        }

        private static IEnumerable<DiscountPlace> GetParentDiscountPlaces(IEnumerable<DiscountPlace> childPlaces)
        {
            var result = new List<DiscountPlace>();
            // Collects the distinct direct parents of non-deleted departments keyed by id.
            // Grouping by id keeps one instance per parent.
            Dictionary<Guid, CorporatedEntity> parents =
                MultiDepartments.Instance.NotDeletedDepartments.Select(department => department.Parent).GroupBy(parent => parent.Id).ToDictionary(group => group.Key, group => group.First());

            // Each group holds the leaf places that share a parent id. Each key must be present in
            // the parents dictionary for the lookup below to succeed.
            foreach (var childGroup in childPlaces.GroupBy(dp => dp.ParentId).ToDictionary(dp => dp.Key, dp => dp.ToArray()))
            {
                //получаме состояние родительского элемента
                CheckState parentState = CheckState.Indeterminate;
                // Example: children Checked and Checked give Checked. Checked and Unchecked give
                // Indeterminate.
                if (childGroup.Value.All(place => place.Included == CheckState.Checked))
                {
                    parentState = CheckState.Checked;
                }
                else if (childGroup.Value.All(place => place.Included == CheckState.Unchecked))
                {
                    parentState = CheckState.Unchecked;
                }

                // A parent node is shown when at least one of its children is visible.
                bool isVisible = childGroup.Value.Any(place => place.Visible);
                var parent = parents[childGroup.Key.Value];
                var parentDiscountPlace = new DiscountPlace(parent.Id, parent.NameLocal, false, parent.Parent.Id, parentState, isVisible);
                result.Add(parentDiscountPlace);
            }
            // The corporation root is always added as Checked and visible, with no parent.
            result.Add(new DiscountPlace(CompanySetup.Corporation.Id, CompanySetup.Corporation.NameLocal, false, null,
                CheckState.Checked, true));

            return result;
        }

        private static IEnumerable<DiscountPlace> GetDiscountPlaces(DiscountType discountType)
        {
            // Chain membership decides both the default check state and the visibility of each
            // department node.
            var chainDepartments = MultiDepartments.Instance.ChainDepartments.ToHashSet();
            
            var result = new List<DiscountPlace>();
            foreach (var department in MultiDepartments.Instance.NotDeletedDepartments)
            {
                // When Departments is null, only departments in the chain start checked. Otherwise
                // membership in Departments decides the state.
                var isChecked = discountType?.Departments?.Contains(department) ?? chainDepartments.Contains(department);
                // A department outside the chain is still listed but hidden.
                var baseDiscountPlace = new DiscountPlace(department.Id, department.NameLocal, true,
                    department.Parent?.Id, isChecked ? CheckState.Checked : CheckState.Unchecked, chainDepartments.Contains(department));
                result.Add(baseDiscountPlace);
            }
            return result;
        }
    }   
}
