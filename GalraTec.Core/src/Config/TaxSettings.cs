/*
 * Keeps the market tax and fee settings in memory as one shared instance, loaded once from the
 * taxSettings section with built-in defaults. Each setter ignores an unchanged value, stores a new
 * one in its field and writes it to the section, which saves the file. Only the base values,
 * TaxConfig and SalesTax raise SettingsChanged; the broker fee, relist discount and Upwell setters
 * save without raising it.
 */
using System;
namespace GalraTec.Core.Config{internal sealed class TaxSettings{private static readonly TaxSettings s_taxSettings = new ();

 public static TaxSettings Get() => s_taxSettings;

 public event Action<TaxSettings> SettingsChanged;

 /// <summary>
 /// Each default applies per key when that key was never stored; a fresh file, for example, gives a
 /// sales tax of 0.03375 and configuration 1. Values are read only here, so later changes made to
 /// the section by other code are not picked up.
 /// </summary>
 private TaxSettings(){var data = ConfigManager.GetPaneSettings("taxSettings").Settings;_baseSalesTax = data["baseSalesTax"].GetValueOrDefault(0.075m);_baseBrokerFee = data["baseBrokerFee"].GetValueOrDefault(0.03m);_baseRelistDiscount = data["baseRelistDiscount"].GetValueOrDefault(0.50m);_baseCcpSurcharge = data["baseCcpSurcharge"].GetValueOrDefault(0.005m);_taxConfig = data["configuration"].GetValueOrDefault(1);_salesTax = data["salesTax"].GetValueOrDefault(0.03375m);_npcBrokerFee = data["npcBrokerFee"].GetValueOrDefault(0.015m);_relistDiscount = data["relistDiscount"].GetValueOrDefault(0.80m);_upwellConfig = data["upwellConfig"].GetValueOrDefault(0);_upwellFixed = data["upwellBrokerFee"].GetValueOrDefault(0.005m);}

 /// <summary>
 /// Listeners receive this instance after both the field and the file are updated, so they read the
 /// new value.
 /// </summary>
 public decimal BaseSalesTax{get => _baseSalesTax; set{if(value != _baseSalesTax){_baseSalesTax = value;ConfigManager.GetPaneSettings("taxSettings").Settings["baseSalesTax"].Decimal = value;SettingsChanged?.Invoke(this);}}}

 public decimal BaseBrokerFee{get => _baseBrokerFee; set{if(value != _baseBrokerFee){_baseBrokerFee = value;ConfigManager.GetPaneSettings("taxSettings").Settings["baseBrokerFee"].Decimal = value;SettingsChanged?.Invoke(this);}}}

 public decimal BaseRelistDiscount{get => _baseRelistDiscount; set{if(value != _baseRelistDiscount){_baseRelistDiscount = value;ConfigManager.GetPaneSettings("taxSettings").Settings["baseRelistDiscount"].Decimal = value;SettingsChanged?.Invoke(this);}}}

 public decimal BaseCcpSurcharge{get => _baseCcpSurcharge; set{if(value != _baseCcpSurcharge){_baseCcpSurcharge = value;ConfigManager.GetPaneSettings("taxSettings").Settings["baseCcpSurcharge"].Decimal = value;SettingsChanged?.Invoke(this);}}}

 public int TaxConfig{get => _taxConfig; set{if(value != _taxConfig){_taxConfig = value;ConfigManager.GetPaneSettings("taxSettings").Settings["configuration"].Value = value;SettingsChanged?.Invoke(this);}}}

 public decimal SalesTax{get => _salesTax; set{if(_salesTax != value){_salesTax = value;ConfigManager.GetPaneSettings("taxSettings").Settings["salesTax"].Decimal = value;SettingsChanged?.Invoke(this);}}}

 /// <summary>
 /// This setter and the three after it raise no SettingsChanged, so listeners are not told of these
 /// changes.
 /// </summary>
 public decimal NpcBrokerFee{get => _npcBrokerFee; set{if(value != _npcBrokerFee){_npcBrokerFee = value;ConfigManager.GetPaneSettings("taxSettings").Settings["npcBrokerFee"].Decimal = value;}}}

 public decimal RelistDiscount{get => _relistDiscount; set{if(value != _relistDiscount){_relistDiscount = value;ConfigManager.GetPaneSettings("taxSettings").Settings["relistDiscount"].Decimal = value;}}}

 public int UpwellConfig{get => _upwellConfig; set{if(value != _upwellConfig){_upwellConfig = value;ConfigManager.GetPaneSettings("taxSettings").Settings["upwellConfig"].Value = value;}}}

 public decimal UpwellBrokerFee{get => _upwellFixed; set{if(value != _upwellFixed){_upwellFixed = value;ConfigManager.GetPaneSettings("taxSettings").Settings["upwellBrokerFee"].Decimal = value;}}}

 /// <summary>
 /// _upwellFixed backs UpwellBrokerFee and is stored under the upwellBrokerFee key.
 /// </summary>
 private decimal _baseSalesTax; private decimal _baseBrokerFee; private decimal _baseRelistDiscount; private decimal _baseCcpSurcharge; private int _taxConfig; private decimal _salesTax; private decimal _npcBrokerFee; private decimal _relistDiscount; private int _upwellConfig; private decimal _upwellFixed;}}
