/*
 * Carries two counter lists, one for command categories and one for sub-categories, each reachable
 * as a whole ICounterItemList property and through add, count and indexed-get methods. The
 * property route and the method route are separate members, so a caller mixing them relies on both
 * being backed by the same list.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute, COM sees a dual interface that can be called early-bound or
    /// through IDispatch.
    /// </summary>
    [Guid("33B675B5-E7AE-4E57-B3D3-44597A264A8F"), ComVisible(true)]
    public interface ICommandData
    {
        /// <summary>
        /// The command category counter list
        /// </summary>
        ICounterItemList CommandCategoryCounters
        {
            set;
            get;
        }

        /// <summary>
        /// The command sub-category counter list
        /// </summary>
        ICounterItemList CommandSubCategoryCounters
        {
            set;
            get;
        }

        /// <summary>
        /// Adds a command category counter
        /// </summary>
        void AddCommandCategoryCounter(ICounterItem cmdCategoryCounter);

        /// <summary>
        /// The number of elements in the command category counter list
        /// </summary>
        int GetNumberOfCommandCategoryCounters();

        /// <summary>
        /// Gets a command category counter via an index
        /// </summary>
        ICounterItem GetCommandCategoryCounter(int nIndex);

        /// <summary>
        /// Adds a command sub-category
        /// </summary>
        void AddCommandSubCategoryCounter(ICounterItem cmdSubCategoryCounter);

        /// <summary>
        /// The number of elements in the command sub category counter list
        /// </summary>
        int GetNumberOfCommandSubCategoryCounters();

        /// <summary>
        /// Gets a command sub-category counter via an index
        /// </summary>
        ICounterItem GetCommandSubCategoryCounter(int nIndex);
    }
}
