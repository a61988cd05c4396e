/*
 * Tree list view that keeps its column layout in a state file and replaces any assigned model
 * filter with a wrapper that decides visibility through the nodes' FilterHit flags.
 * SetPrimaryTreeColumn wires the visibility handlers, SetColumnStateConfigFile restores the file,
 * and later hides, shows or reorders write it back. SearchRootsOnly and SearchRootPlusOne must be
 * set before a filter is assigned, because only the ModelFilter setter reads them.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Utils;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Utils;

public class MyTreeView : TreeListView
{
    private OLVColumn _primaryTreeColumn;
    private bool _disableCaptureState;
    private string? _stateConfigFile;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool SearchRootsOnly { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool SearchRootPlusOne { get; set; }

    public event Action<string> SaveColumnState;

    public void SetPrimaryTreeColumn(OLVColumn primaryTreeColumn)
    {
        _primaryTreeColumn = primaryTreeColumn;
        foreach (var col in AllColumns)
        {
            col.VisibilityChanged += Col_VisibilityChanged;
        }
    }

    void Col_VisibilityChanged(object? sender, EventArgs e)
    {
        if (_disableCaptureState)
            return;

        if (_primaryTreeColumn != null)
        {
            BeginUpdate();

            var currentDisplayIndex = _primaryTreeColumn.DisplayIndex;

            // Setting 0 and then the old value leaves the primary tree column where it was, but
            // makes the control handle its position again after a visibility change.
            _primaryTreeColumn.DisplayIndex = 0;
            _primaryTreeColumn.DisplayIndex = currentDisplayIndex;

            EndUpdate();

            InternalSaveState();
        }
    }

    private async Task DelayedSaveState()
    {
        if (_stateConfigFile == null)
            return;

        // Delay 0.25 second
        await Task.Delay(250);

        InternalSaveState();
    }

    protected override void OnColumnReordered(ColumnReorderedEventArgs e)
    {
        base.OnColumnReordered(e);

        if (_disableCaptureState)
            return;

        // The save is delayed because ColumnReordered fires before the new order is applied.
        DelayedSaveState().FireAndForget();
    }

    private void InternalSaveState()
    {
        if (_stateConfigFile != null)
        {
            var stateBytes = SaveState();
            File.WriteAllBytes(_stateConfigFile, stateBytes);
        }
    }

    public void SetColumnStateConfigFile(string stateConfigFile)
    {
        _stateConfigFile = stateConfigFile;

        if (File.Exists(stateConfigFile))
        {
            var state = File.ReadAllBytes(stateConfigFile);

            try
            {
                // Set here so the VisibilityChanged and ColumnReordered handlers don't save while
                // RestoreState changes the columns.
                _disableCaptureState = true;

                BeginUpdate();

                RestoreState(state);

                if (_primaryTreeColumn != null)
                {
                    var currentDisplayIndex = _primaryTreeColumn.DisplayIndex;

                    _primaryTreeColumn.DisplayIndex = 0;
                    _primaryTreeColumn.DisplayIndex = currentDisplayIndex;
                }

                EndUpdate();
            }
            catch(Exception ex)
            {
                // When RestoreState throws, the EndUpdate in the try block is skipped, so updates
                // are resumed here. The file is then deleted so the same state is not applied
                // again on the next call.
                EndUpdate();

                AppState.Get.Logger?.Error(
                    "Error restoring column state from file. Deleting the file.",
                    ex,
                    new { stateConfigFile }
                );

                File.Delete(stateConfigFile);
            }
            finally
            {
                _disableCaptureState = false;
            }
        }
    }

    /// <summary>
    /// Gets and sets the nodes that will be filtered. If it is null, the filter is turned off. To further
    /// confuse things, the what this returns, is not what it was set to, if SearchSubItem has been set.
    /// </summary>
    /// <remarks>
    /// <para>Setting a new filter clears any bound data in the tree view and rebinds it.</para>
    /// <para>This filter is not remembered when the <c>ShowGroups</c> property is toggled.</para>
    /// </remarks>
    public override IModelFilter? ModelFilter
    {
        get => base.ModelFilter;
        set
        {
            if (value == null)
            {
                base.ModelFilter = null;
                return;
            }

            // SearchRootsOnly wins when both flags are set; with neither flag set, the search-all
            // wrapper is used.
            if (SearchRootsOnly)
            {
                if (value is CompositeFilter cf)
                {
                    base.ModelFilter = new MyTreeFilterWrapper(cf);
                    return;
                }

                base.ModelFilter = new MyTreeFilterWrapper(value);
            }
            else if (SearchRootPlusOne)
            {
                if (value is CompositeFilter cf)
                {
                    base.ModelFilter = new MyRooPlusOneFilterWrapper(cf);
                    return;
                }

                base.ModelFilter = new MyRooPlusOneFilterWrapper(value);
            }
            else
            {
                if (value is CompositeFilter cf)
                {
                    // Root hits are reset first because the search-all wrapper returns true at
                    // once for any node whose FilterHit is already set, so an old match would stay
                    // visible. Descendant flags are rewritten when their root is evaluated.
                    ClearSearchHit(Roots);
                    base.ModelFilter = new MySearchAllTreeFilterWrapper(cf);
                    return;
                }

                ClearSearchHit(Roots);
                base.ModelFilter = new MySearchAllTreeFilterWrapper(value);
            }
        }
    }

    private static void ClearSearchHit(IEnumerable? roots)
    {
        if (roots == null)
            return;

        // Each root is cast to MyTreeNode, so a root of any other type throws
        // InvalidCastException.
        foreach (MyTreeNode model in roots)
        {
            model.FilterHit = false;
        }
    }
}
