/*
 * A docking pane that lists mining ledger records with 24h, 7d and 30d unit and value totals above
 * the list. The constructor takes the presenter's view model and binds its properties to the
 * pane's text boxes, the empty-list message, the icon list and the Ledger property. It also wires
 * the type-icon getter, the search filter, the security cell colour and per-row refreshes. Each
 * time Ledger is assigned, SetRoots swaps the list contents, clears column filters and re-sorts by
 * date. The refresh button asks the presenter to update the ledger and offers a retry when an
 * EsiException is thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry;

public partial class MiningLedgerPane : DockContent
{
    /// <summary>
    /// Folder probed for icon files named "&lt;TypeId&gt;_64.png", built once from the data folder
    /// by plain string concatenation.
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
    private readonly MiningLedgerPresenter _presenter;
    private readonly MiningLedgerViewModel _vm;
    private readonly ImageList _imageList;
    /// <summary>
    /// Assigned only through the Ledger setter, so it stays null until the view model's Ledger
    /// binding first pushes a value.
    /// </summary>
    private List<MiningRecordModel> _ledger = null!;

    /// <summary>
    /// Runs only the designer setup; the presenter constructor chains into it with this().
    /// </summary>
    private MiningLedgerPane()
    {
        InitializeComponent();
    }

    internal MiningLedgerPane(MiningLedgerPresenter presenter) : this()
    {
        _presenter = presenter;
        _vm = presenter.ViewModel;
        // The same list is bound to the list view's SmallImageList below, so icons added by the
        // getter appear in the rows.
        _imageList = _vm.SmallIcons;

        // Makes the header row's cells moveable
        ledgerListView.AllowColumnReorder = true;
        ledgerListView.TintSortColumn = true;

        // Icons are resolved in this order: the model's cached index, an image already stored
        // under the TypeId key, the model's in-memory Icon, then the file on disk. If all of these
        // fail, the presenter is signalled and HasIcon is cleared, so later calls for that row
        // return null at once.
        olvTypeNameColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not MiningRecordModel model)
                return null;
            if (!model.HasIcon)
                return null;
            if (model.IconIndex >= 0)
                return model.IconIndex;
            var imageList = _imageList;
            var index = imageList.Images.IndexOfKey(model.TypeId.ToString());
            if (index >= 0)
            {
                model.IconIndex = index;
                return index;
            }
            if (model.Icon != null)
            {
                imageList.Images.Add(model.TypeId.ToString(), model.Icon);
                model.IconIndex = imageList.Images.IndexOfKey(model.TypeId.ToString());
                // On this first call the Image itself is returned instead of the index; later
                // calls take the cached IconIndex branch.
                return model.Icon;
            }
            var path = $"{IconTypesPath}{model.TypeId}_64.png";
            if (System.IO.File.Exists(path))
            {
                imageList.Images.Add(model.TypeId.ToString(), Image.FromFile(path));
                model.IconIndex = imageList.Images.IndexOfKey(model.TypeId.ToString());
                return model.IconIndex;
            }
            _presenter.SignalMissingIcon(model);
            model.HasIcon = false;
            // Index 0 is whatever image sits first in the list, shown for this call only.
            return 0;
        };
        // The style is applied before binding, so bound values land in controls that are already
        // styled.
        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_vm);

        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;
        searchBox.AutoSize = true;
        ledgerListView.UseCellFormatEvents = true;
        ledgerListView.FormatCell += LedgerListView_FormatCell;
        // A single changed record redraws only its own row instead of reloading the whole list.
        _vm.ItemUpdated += Ledger_ItemUpdated;
    }

    private void Ledger_ItemUpdated(MiningRecordModel model)
    {
        ledgerListView.RefreshObject(model);
    }

    private void LedgerListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Model is not MiningRecordModel model)
            return;
        if (e.Column == olvSecurityColumn)
        {
            e.SubItem!.ForeColor = model.SecurityColor;
            return;
        }
    }

    private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            // Clearing the text raises TextChanged, which rebuilds the filter from empty text.
            // SuppressKeyPress stops the Escape key from reaching the text box.
            searchBox.Text = null!;
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    private void SearchBox_TextChanged(object? sender, EventArgs e)
    {
        // The filter is replaced on every change and matches the text anywhere in the row's column
        // text.
        ledgerListView.ModelFilter = TextMatchFilter.Contains(ledgerListView, searchBox.Text);
    }

    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.ObjectListViewStyle(ledgerListView, false);
        style.Button(refreshButton);
        style.InputField(searchBox);
        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.Label(dayUnitsLabel);
        style.Field(dayUnits);
        style.Label(weekUnitsLabel);
        style.Field(weekUnits);
        style.Label(monthUnitsLabel);
        style.Field(monthUnits);
        style.Label(weekValueLabel);
        style.Field(weekValue);
        style.Label(dayValueLabel);
        style.Field(dayValue);
        style.Label(monthValueLabel);
        style.Field(monthValue);
    }

    private void BindModel(MiningLedgerViewModel vm)
    {
        // Bind properties
        this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage));
        ledgerListView.Bind(nameof(ledgerListView.SmallImageList), vm, nameof(vm.SmallIcons));
        this.Bind(nameof(Ledger), vm, nameof(vm.Ledger));
        // The format strings shape the bound numbers, for example 1234567 shows as "1,234,567"
        // here and 1234.5 as "1,234.50" in the value fields.
        dayUnits.Bind(nameof(dayUnits.Text), vm, nameof(vm.Units24h), true, "#,0");
        weekUnits.Bind(nameof(weekUnits.Text), vm, nameof(vm.Units7d), true, "#,0");
        monthUnits.Bind(nameof(monthUnits.Text), vm, nameof(vm.Units30d), true, "#,0");
        dayValue.Bind(nameof(dayValue.Text), vm, nameof(vm.Value24h), true, "#,0.00");
        weekValue.Bind(nameof(weekValue.Text), vm, nameof(vm.Value7d), true, "#,0.00");
        monthValue.Bind(nameof(monthValue.Text), vm, nameof(vm.Value30d), true, "#,0.00");
        lastModified.Bind(nameof(lastModified.Text), vm, nameof(vm.EsiLastUpdated), false);
        expires.Bind(nameof(expires.Text), vm, nameof(vm.EsiExpires), false);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string EmptyListMessage
    {
        get
        {
            return ledgerListView.EmptyListMsg;
        }
        set
        {
            ledgerListView.EmptyListMsg = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MiningRecordModel> Ledger
    {
        get => _ledger;
        // Assigning does more than store the list: it reloads and re-sorts the view.
        set => SetRoots(value);
    }

    private void SetRoots(List<MiningRecordModel> models)
    {
        ledgerListView.SuspendLayout();
        _ledger = models;
        // Filters left from the previous data are cleared before loading, so they cannot hide the
        // new rows.
        ledgerListView.ResetColumnFiltering();
        ledgerListView.SetObjects(models);
        // After every load the list is put back to newest date first, whatever sort the user had
        // chosen.
        ledgerListView.Sort(olvDateColumn, SortOrder.Descending);
        ledgerListView.AutoResizeColumns();
        ledgerListView.ResumeLayout();
    }

    private void locationsTreeListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != olvSecurityColumn || e.Model is not MiningRecordModel model)
            return;

        e.SubItem!.ForeColor = model.SecurityColor;
    }

    private void locationsTreeListView_FormatRow(object? sender, BrightIdeasSoftware.FormatRowEventArgs e)
    {
        e.UseCellFormatEvents = e.Item.Text != null;
    }

    /// <summary>
    /// The loop runs another update only when the user picks Retry in the dialog. The finally block
    /// re-enables the button after each attempt, and only EsiException is caught here.
    /// </summary>
    private async void RefreshButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                refreshButton.Enabled = false;
                await _presenter.UpdateLedger();
                    break;
            }
            catch (EsiException ex)
            {
                if (this.RetryMessageBox(ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally
            {
                refreshButton.Enabled = true;
            }
        }
    }
}
