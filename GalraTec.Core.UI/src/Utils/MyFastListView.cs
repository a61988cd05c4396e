/*
 * Keeps a FastObjectListView's column layout in a state file. SetColumnStateConfigFile names the
 * file and applies any saved state, and after that, hiding, showing or reordering columns writes
 * the SaveState bytes back to it. SetPrimaryColumn should come first: only then does a restore
 * re-seat the primary column, and only then do visibility changes trigger saves.
 * _disableCaptureState turns off both save paths while a restore is applied, so the restore cannot
 * overwrite the file it is reading.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Utils;
using System.Text;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Utils;

public class MyFastListView : FastObjectListView
{
    private OLVColumn _primaryColumn;
    private bool _disableCaptureState;
    private string? _stateConfigFile;

    public event Action<string> SaveColumnState;

    public void SetPrimaryColumn(OLVColumn primaryColumn)
    {
        _primaryColumn = primaryColumn;

        foreach (var col in AllColumns)
        {
            col.VisibilityChanged += Col_VisibilityChanged;
        }
    }

    void Col_VisibilityChanged(object? sender, EventArgs e)
    {
        if (_disableCaptureState)
            return;

        if (_primaryColumn != null)
        {
            BeginUpdate();

            var currentDisplayIndex = _primaryColumn.DisplayIndex;

            // The net position is unchanged; the two assignments make the control handle the
            // primary column's place again after another column was shown or hidden.
            _primaryColumn.DisplayIndex = 0;
            _primaryColumn.DisplayIndex = currentDisplayIndex;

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
                _disableCaptureState = true;

                BeginUpdate();

                RestoreState(state);

                if (_primaryColumn != null)
                {
                    var currentDisplayIndex = _primaryColumn.DisplayIndex;

                    _primaryColumn.DisplayIndex = 0;
                    _primaryColumn.DisplayIndex = currentDisplayIndex;
                }

                EndUpdate();
            }
            finally
            {
                _disableCaptureState = false;
            }
        }
    }
}
