/*
 * Contract for a target told when a dragged category moves over or out, exposing its category type
 * and category.
 */
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    public interface ICategoryDragEventListener
    {
        void OnDragOver(CategoryDragEventArgs e);
        void OnDragOut(CategoryDragEventArgs e);
        CategoryType GetItemType();
        bool IsCategory { get; }
        Category Category { get; }
    }
}
