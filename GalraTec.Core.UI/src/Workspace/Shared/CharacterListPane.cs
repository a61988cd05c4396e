/*
 * Shows the characters as a single-select list with portrait, name and corporation, kept in step
 * with a view model whose add, remove and refresh events it handles. Events raised off the UI
 * thread are marshalled onto it. Rows are sorted by a hidden column on DisplayOrder. Selection
 * changes go to the presenter, while a right click opens a menu that moves or removes the clicked
 * character through the user manager. A right-click flag and the last handled index work together
 * so that a right click does not change the active character.
 */
namespace GalraTec.Core.UI.Workspace.Shared;

using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

public partial class CharacterListPane : DockContent
{
    private readonly ICharacterPresenter _presenter;
    private MyOwnRenderer? _nameColumnRenderer;
    private readonly Action<CharacterItem> _itemAddedDelegate;
    private readonly Action<CharacterItem> _itemRemovedDelegate;
    private readonly RowBorderDecoration _rowBorder;
    private CharacterItem? _rightClickItem = null;
    private bool _rightClick;
    /// <summary>
    /// Index of the last selection passed to the presenter; starting at -1 makes the first real
    /// selection count as a change.
    /// </summary>
    private int _selectedIndex = -1;

    private CharacterListPane()
    {
        InitializeComponent();

        DarkModeSupport.SetDarkModeExplorer(charList.Handle);
    }

    internal CharacterListPane(ICharacterPresenter presenter) : this()
    {
        // Creates the pane's window handle before it is shown, so the InvokeRequired and Invoke
        // calls in the event handlers have a handle to marshal to.
        // Mono's WinForms has no internal CreateControl(bool); there the handle is made directly.
        var createControl = typeof(DockContent).GetMethod(
            "CreateControl",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        if (createControl != null)
            createControl.Invoke(this, [true]);
        else
            CreateHandle();

        _itemAddedDelegate = ItemAdded;
        _itemRemovedDelegate = ItemRemoved;
        _presenter = presenter;
        // Outline drawn around the selected row; a null FillBrush leaves the row's fill to the
        // selection colors.
        _rowBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.FromArgb(164, 164, 164)),
            BoundsPadding = new Size(0, -1),
            CornerRounding = 12, 
            FillBrush = null
        };

        SetupNameColumn();
        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_presenter.CharacterListViewModel);
    }

    internal void EnableButtons(bool enable)
    {
        // Can be called from any thread; off the UI thread it re-enters itself through Invoke.
        if (InvokeRequired)
        {
            Invoke(new Action<bool>(EnableButtons), enable);
            return;
        }
        addCharacterButton.Enabled = enable;
    }

    private void SetupNameColumn()
    {
        nameColumn.CellPadding = new Rectangle(4, 2, 4, 2);

        _nameColumnRenderer = new MyOwnRenderer
        {
            DescriptionAspectName = "Corporation",
            TitleFont = new Font("Tahoma", 9, FontStyle.Bold),
            TitleColor = Color.FromArgb(255, 0, 140, 255),
            CanWrap = false,
            DescriptionFont = new Font("Tahoma", 8),
            DescriptionColor = Color.Silver,
            ImageTextSpace = 8,
            TitleDescriptionSpace = 1,
            UseGdiTextRendering = true,
            CellVerticalAlignment = StringAlignment.Center
        };

        nameColumn.Renderer = _nameColumnRenderer;
    }

    private void SetStyle(StyleTable style)
    {
        style.SetToolStripStyle(contextMenu);

        this.BackColor = style.PaneBackColor;
        style.Button(addCharacterButton);

        charList.BackColor = style.ListViewBackColor;
        charList.ForeColor = style.ListViewForeColor;
        charList.HeaderFormatStyle = style.ListViewHeaderFormatStyle;
        charList.Font = style.ListViewFont;
        charList.HotItemStyle = style.LogViewHotItemStyle;
        // These fixed colors are set after the style-table values, so they take precedence for the
        // list.
        charList.HotItemStyle.BackColor = Color.FromArgb(48, 48, 48);
        charList.SelectedBackColor = Color.FromArgb(72, 72, 72);
        charList.UnfocusedSelectedBackColor = Color.FromArgb(64, 64, 64);
        charList.UnfocusedSelectedForeColor = Color.WhiteSmoke;
        charList.UseCustomSelectionColors = true;
        charList.HideSelection = false;
        charList.SelectedRowDecoration = _rowBorder;
    }

    private void BindModel(CharacterListViewModel vm)
    {
        this.Bind("EmptyListMessage", vm, "EmptyListMessage");

        _nameColumnRenderer!.ImageList = vm.PortraitList;
        vm.ItemAdded += ItemAdded;
        vm.ItemRemoved += ItemRemoved;
        vm.ModelsRefreshed += ModelsRefreshed;

        List<CharacterItem> characters = vm.Characters;
        // The list arrives sorted by DisplayOrder, and the sort on the hidden column keeps the
        // view in that order; the first entry becomes the initial selection.
        charList.SetObjects(characters);
        charList.Sort(sortColumn, SortOrder.Ascending);

        if (characters.Count > 0)
            charList.SelectObject(characters[0]);
    }

    private void ModelsRefreshed()
    {
        // Existing rows are updated in place and then re-sorted, since a refresh may change
        // DisplayOrder values.
        charList.UpdateObjects(_presenter.CharacterListViewModel.Characters);
        charList.Sort(sortColumn, SortOrder.Ascending);
        charList.Refresh();
    }

    private void ItemRemoved(CharacterItem item)
    {
        if (charList.InvokeRequired)
        {
            charList.Invoke(_itemRemovedDelegate, item);
            return;
        }

        // When the selected row is being removed, another row is selected first: row 0, or row 1
        // if row 0 is the one going. The presenter then hears of a new character before the item
        // disappears, and clearing the right-click flag stops that change from being reverted.
        if (charList.SelectedObject == item && charList.Items.Count > 1)
        {
            CharacterItem? selectedItem = charList.GetModelObject(0) as CharacterItem;
            if (selectedItem == item)
                selectedItem = charList.GetModelObject(1) as CharacterItem;
            _rightClick = false;
            SelectCharacter(selectedItem!);
        }
        charList.RemoveObject(item);
    }

    private void ItemAdded(CharacterItem item)
    {
        if (charList.InvokeRequired)
        {
            charList.Invoke(_itemAddedDelegate, item);
            return;
        }

        charList.AddObject(item);
        // A new item in display slot 0 becomes the selection, so a character added at the top
        // becomes active.
        if (item.DisplayOrder == 0)
            SelectCharacter(item);
    }

    private void SelectCharacter(CharacterItem item)
    {
        if (charList.InvokeRequired)
        {
            // The lambda captures the item so the same call can run again on the UI thread.
            Action act = () => SelectCharacter(item);
            charList.Invoke(act);
            return;
        }

        charList.Focus();
        charList.SelectObject(item);
    }

    /// <summary>
    /// Kept out of designer serialization; the value comes from the view model through the binding
    /// set in BindModel.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string EmptyListMessage
    {
        get => charList.EmptyListMsg; set => charList.EmptyListMsg = value;
    }

    private async void AddCharacterButton_Click(object sender, EventArgs e)
    {
        try
        {
            // The button stays disabled while the add runs and is enabled again in finally,
            // whether the add succeeded or failed.
            addCharacterButton.Enabled = false;
            await _presenter.AddCharacter();
        }
        catch (Exception ex)
        {
            EsiErrorUiHelper.HandleException(this, ex);
        }
        finally
        {
            addCharacterButton.Enabled = true;
        }
    }

    private async void CharList_SelectionChanged(object sender, EventArgs e)
    {
        // A right click on another row or on empty space moves the selection there. This puts the
        // selection back on the last handled row and clears the flag, so the presenter is not
        // told.
        if (_rightClick)
        {
            _rightClick = false;
            charList.SelectedIndex = _selectedIndex;
            return;
        }
        // A cleared selection is restored to the last handled row, so clicking empty space does
        // not deselect the character.
        if (charList.SelectedIndex < 0)
            charList.SelectedIndex = _selectedIndex;

        if (charList.SelectedIndex != _selectedIndex)
        {
            _selectedIndex = charList.SelectedIndex;

            // The presenter task starts before any auto-hidden pane is closed and is awaited
            // afterwards, so its errors are reported here instead of escaping this async void
            // handler.
            Task t = _presenter.CharacterSelected(charList.SelectedObject as CharacterItem);

            if (DockPanel != null)
                DockPanel.ActiveAutoHideContent = null;

            try
            {
                await t;
            }
            catch (Exception ex)
            {
                EsiErrorUiHelper.HandleException(this, ex);
            }
        }

    }

    private void CharList_CellRightClick(object sender, CellRightClickEventArgs e)
    {
        // The flag is true when the click is off a row or on a row other than the handled one, and
        // it tells the next selection change to revert. A right click on the selected row leaves
        // it false.
        _rightClick = e.Item == null || e.RowIndex != _selectedIndex;
        if (e.Item == null)
            return;

        CharacterItem? item = e.Model as CharacterItem;
        removeCharacterToolStripMenuItem.Enabled = true;
        // With 3 rows, row 0 enables only Move Down, row 2 only Move Up, and row 1 both.
        moveUpToolStripMenuItem.Enabled = e.RowIndex > 0;
        moveDownToolStripMenuItem.Enabled = e.RowIndex < charList.Items.Count - 1;
        _rightClickItem = item;
        e.MenuStrip = contextMenu;
    }

    private async void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // _rightClickItem is set whenever this item is enabled, because the designer starts the
        // menu items disabled and only a right click on a row enables them. The flag is cleared so
        // that the re-sort's selection change is handled instead of reverted as a right click.
        _rightClick = false;
        Task t = AppState.Get.UserManager!.MoveUpOrder(_rightClickItem!);

        if (DockPanel != null)
            DockPanel.ActiveAutoHideContent = null;

        try
        {
            await t;
        }
        catch (Exception ex)
        {
            EsiErrorUiHelper.HandleException(this, ex);
        }
    }

    private async void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Same steps as Move Up, calling MoveDownOrder instead.
        _rightClick = false;
        Task t = AppState.Get.UserManager!.MoveDownOrder(_rightClickItem!);

        if (DockPanel != null)
            DockPanel.ActiveAutoHideContent = null;

        try
        {
            await t;
        }
        catch (Exception ex)
        {
            EsiErrorUiHelper.HandleException(this, ex);
        }
    }

    private async void removeCharacterToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Nothing here removes the row; the list changes only through ItemRemoved.
        Task t = AppState.Get.UserManager!.RemoveCharacter(_rightClickItem!);

        if (DockPanel != null)
            DockPanel.ActiveAutoHideContent = null;

        try
        {
            await t;
        }
        catch (Exception ex)
        {
            EsiErrorUiHelper.HandleException(this, ex);
        }
    }
}
