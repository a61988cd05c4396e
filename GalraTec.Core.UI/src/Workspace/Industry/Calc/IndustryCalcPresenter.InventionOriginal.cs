using System;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using System.ComponentModel;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase {

  #region Production Tree Comnbinators
  /// <summary>
  /// Original implementation of CreateInventionJob
  /// </summary>
  IndustryCalcTreeNode CreateInventionJobOriginal(    
    BlueprintModel t2Blueprint, 
    BlueprintModel t1Blueprint, 
    IndustryModel industryModel, 
    double requestedRunsPerBpc, int requestedCopies,
    float? sciTax, bool relic=false, ItemTypeModel decryptor =null) {

      
      if (t2Blueprint.ItemId>0) {
        // If there's an actual blueprint then decryptor is unused
        decryptor =null;      
      }

      var inventionModel=industryModel.Invention;

      IndustryItemModel productModel=null;
      foreach (var product in inventionModel.Products) {
        if (product.TypeId==t2Blueprint.TypeId) {
          productModel=product;
          break;
        }
      }
      if (productModel==null) {
        throw new System.IO.FileNotFoundException("Invention Product not found", t2Blueprint.TypeName);
      }

      int skillSum=0;
      int encryptionLevel=0;
      foreach (var skill in inventionModel.Skills) {
        if (_skills.TryGetValue(skill.SkillId, out var skillModel)) {
          // Encryption skills count separately from the skill sum, and when there are several, the
          // last one seen wins.
          if (_encryptionSkills.Contains(skill.SkillId)) {
            encryptionLevel=skillModel.ActiveLevel;
          } else {
            skillSum+=skillModel.ActiveLevel;
          }
        }
      }

      float probMul = 1.0F;
      int runsAdd = 0;
      sbyte meAdd = 0, teAdd = 0;
      if (decryptor!=null) {
        probMul = (float)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_PropabilityMultiplier];
        runsAdd = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_MaxRun_Modifier];
        meAdd = (sbyte)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_ME_Modifier];
        teAdd = (sbyte)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_TE_Modifier];
      }
      t2Blueprint.Runs=productModel.Quantity + runsAdd;            
      // With a relic, ME and TE come only from the decryptor. Otherwise they start from 2 and 4.
      t2Blueprint.MaterialEfficiency=(relic?meAdd:(sbyte)(2+meAdd));
      t2Blueprint.TimeEfficiency=(relic?teAdd:(sbyte)(4+teAdd));      
      var probability = productModel.Probability.Value;
      // Odds scale with science skills at 1/30 per level and the encryption skill at 1/40 per
      // level, times the decryptor multiplier. For example, base 0.34 with skillSum 8, encryption
      // 4 and no decryptor gives 0.34*(1+0.267+0.1) ≈ 0.465, so about 2.15 attempts per success.
      var probabilityModified = probability*(1.0 + skillSum/30.0 + encryptionLevel/40.0)*probMul;
      var probabilityRequired = 1.0/probabilityModified;
      var baseRuns = productModel.Quantity;
      // Whole T2 copies needed to cover the requested runs. For example, 10 runs per copy for 3
      // copies with 10 runs each gives ceil(30/10) = 3.
      var runsRequested = (int)Math.Ceiling(requestedRunsPerBpc*requestedCopies / t2Blueprint.Runs);
      if (requestedCopies>runsRequested) { // Should you always invent of the blueprints
        runsRequested=requestedCopies;
      }
      t2Blueprint.Quantity=runsRequested; // must always be a whole number of BPCs

      // Expected invention attempts, which can be fractional until rounded up below. For example,
      // 3 copies at 2.15 attempts each gives 6.46, which becomes 7.
      var jobRunsRequested=runsRequested*probabilityRequired;
      var jobRuns=jobRunsRequested;
      if (t1Blueprint!=null && t1Blueprint.Runs>0 && t1Blueprint.ItemId!=0) {          
        // Attempts are capped by the total runs of owned T1 copies, and the T2 output is scaled
        // down to match, so it can be fractional.
        if (jobRunsRequested>t1Blueprint.Runs*t1Blueprint.Quantity) { // simulate you available bpc's
          jobRuns=t1Blueprint.Runs*t1Blueprint.Quantity;
          t2Blueprint.Quantity = jobRuns/probabilityRequired; // only owned bpcs can produce items
        }
      }

      // By default a job is a single run, but eventually it will be several
      var jobCount = 1; 
      jobRuns=Math.Ceiling(jobRuns);
      var jobRunsPerJob = jobRuns;
      var durationNode = MakeJobTimeNode(false, null, inventionModel, jobRuns, JobTypeEnum.Invent);
      // A null duration stays null here and skips splitting, and a single run is never split.
      double? dur30Days = durationNode.Duration / s_30Days; // 30 days is maximum job duration
      if (dur30Days!=null && jobRuns>1 && dur30Days>1) {
        // We can't do the proposed job due to duration constraints
        // so we need to adjust
        
        jobCount=(int)Math.Ceiling(dur30Days.Value);
        jobRunsPerJob= Math.Ceiling(jobRuns/jobCount);
        // Runs per job must not exceed the production limit, so more jobs are used instead.
        if (jobRunsPerJob>industryModel.ProductionLimit) { // Has to fit in the container
          jobCount=(int)Math.Ceiling(jobRuns/industryModel.ProductionLimit);
          jobRunsPerJob= Math.Ceiling(jobRuns/jobCount);
        }
        // Total runs round up to a whole multiple of the job size, so 3 jobs of 3 runs give 9
        // runs, not 7.
        jobRuns = jobCount*jobRunsPerJob;

        if (t1Blueprint!=null && t1Blueprint.Runs>0 && t1Blueprint.ItemId!=0) {
          if (jobCount>t1Blueprint.Quantity || jobRunsPerJob > t1Blueprint.Runs) { // simulate you have available bpc's
            // With owned T1 copies, the job count starts at the number of copies and grows until
            // each job fits within 30 days. Runs per job round down here.
            jobCount = (int)Math.Min(t1Blueprint.Quantity, jobRuns);
            jobRunsPerJob= Math.Floor(jobRuns/jobCount);
            var durationJob=durationNode.Duration.Value / (double)jobCount;
            while (durationJob>s_30Days) {
              jobCount++;
              durationJob=durationNode.Duration.Value / (double)jobCount;
              jobRunsPerJob= Math.Floor(jobRuns/jobCount);            
            }
          }
        }

      }
      // A placeholder with ItemId 0 describes the copies that would be needed.
      if (t1Blueprint==null) {
        t1Blueprint=new BlueprintModel {ItemId=0, TypeId=industryModel.BlueprintTypeId, TypeName=industryModel.BlueprintName, Runs=jobRunsPerJob, Quantity=jobCount};
      }
      var blueprintIsValid = t1Blueprint.ItemId>0; // Have to anyways return somethingw

      // The only copy of a T2 BPO that we consider is derived from something marketable
      // We arent' going to copy things like conatiner upper left to lower right so no need to, 
      // but we might want to correcf fatal logical inconsistencies like a t2 BPO descending from
      // a shuttle blueprint, but shuttles and such will be un marketable, which is a nice filter
      var hasCopy=industryModel.MarketGroupId !=null && industryModel.Copy!=null && !relic;
      IndustryCalcTreeNode copyJob=null;
      if (hasCopy) {
        BlueprintModel requestedBlueprint=t1Blueprint;
        BlueprintModel providedBlueprint=t1Blueprint;
        if (t1Blueprint.Runs>0) {
          requestedBlueprint=new BlueprintModel {Runs=-1, MaterialEfficiency=t1Blueprint.MaterialEfficiency, TimeEfficiency=t1Blueprint.TimeEfficiency, TypeId=t1Blueprint.TypeId, TypeName=t1Blueprint.TypeName};
        }
        else {
          providedBlueprint=new BlueprintModel {ItemId=0, TypeId=industryModel.BlueprintTypeId, TypeName=industryModel.BlueprintName, Runs=jobRunsPerJob, Quantity=jobCount};
        }
        copyJob=CreateCopyJob(industryModel, requestedBlueprint, jobRunsPerJob, jobCount, providedBlueprint);
        if (copyJob.Cost>0 && copyJob.Runs!=-1) {
          // Copy cost is prorated when the copy yields more runs than needed. For example, 7 runs
          // out of 2×5 gives 70% of the cost.
          var qtyratio = jobRuns/(copyJob.Quantity*copyJob.Runs);
          if (qtyratio<1) {
            copyJob.Name+=string.Format(" ({0:P1})", qtyratio);
            copyJob.Cost=copyJob.Cost*qtyratio;
          }
        }
      }
      if (copyJob==null) { // Requested a bpo copy from a blueprint that has no copy, return a "deadend" 
        copyJob=new IndustryCalcTreeNode(blueprintIsValid, t1Blueprint, null, null, hasCopy, relic);
      }
      // If the copy job yields fewer runs per copy than needed, its runs and quantity replace the
      // planned job layout.
      if (copyJob.Runs<jobRunsPerJob) { // Use what we can get if we it doesn't meet requirements fully
        jobRunsPerJob=(double)copyJob.Runs;
        jobCount=(int)copyJob.Quantity;
      }


      // The T2 blueprint's owner comes first, then the T1 blueprint's owner. A nonzero owner must
      // exist among the members of the first group.
      var ownerId=t2Blueprint.OwnerId>0 ? t2Blueprint.OwnerId : t1Blueprint?.OwnerId??0;
      copyJob.Owner = ownerId==0 ? "Unowned" : _groups[0].Members[ownerId].Name;

      // So here the root is a COST TREE LEAF with only a name a TOTAL COST and An OWNER
      // We have copyJob which is a COST LEAF with a number for 
      //  * Runs - How many T2 BPC or runs will come from this copy job
      //  * Quantity - How many BPC or runs the Copy Job will be split into
      //  * EACH LEAF has a quantity which is maxRuns * maxQuantity
      IndustryCalcTreeNode inventionJob;
      inventionJob = new IndustryCalcTreeNode(blueprintIsValid, 0, "Invention Job", true, false) {
          Runs=jobRunsPerJob, Quantity=jobCount, IconIndex=_invention_icon_index,
          IsJob=true
      };
      _activeProfile.SetFacility(inventionJob, JobTypeEnum.Invent);


      // So to this point we have copyJob (copy of T2 BPO produces runs of T2 BPC)
      var totalJob=new IndustryCalcTreeNode(t2Blueprint.ItemId>0, t2Blueprint, null, null, true, false) {
        Cost=copyJob.Cost??0, Duration=copyJob.Duration??TimeSpan.Zero, Owner=copyJob.Owner, 
        Quantity=(jobRunsPerJob*jobCount)/probabilityRequired,
        ManufacturingGroup=ManufacturingGroupsEnum.T2            
      };

      totalJob.Children.Add(inventionJob);

      if (relic) {
        var warehouseLevel=GetWarehouseLevel(t1Blueprint.TypeId, false);
        var relicPrice=GetProcurementPrice(t1Blueprint.TypeId);
        // Stock is reserved only when it covers every run, but the full relic cost is charged
        // either way.
        if (warehouseLevel>=jobRuns) {
          ReserveWarehouseLevel(t1Blueprint.TypeId, jobRuns);
        }
        copyJob.Quantity=jobRuns;
        copyJob.Cost=(relicPrice*jobRuns);
        copyJob.BaseDecimal=warehouseLevel;

        totalJob.Cost+=copyJob.Cost;
      }
      
      inventionJob.Children.Add(copyJob);
      
      var propertiesNode = MakePropertiesNode(false);
      inventionJob.Children.Add(propertiesNode);


      // Decryptors modify existing properties - base node for each isn't that helpful since you may be optimizing along 
      // Probability of success in this case and not always fastest runs
      propertiesNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Runs needed for one success") {
        BaseDecimal=(decimal)probabilityRequired
      });          
      propertiesNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Base Probability") {
        BasePercent=probability
      });          
      propertiesNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Modified Probability") {
        BasePercent=(float)probabilityModified
      });          
      
      
      propertiesNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Base Runs") {
        BaseDecimal=(decimal)baseRuns
      });          


      // Multiple jobs we should probably have done this earlier but 
      // the idea would have been to clone the nodes 
      durationNode = MakeJobTimeNode(false, null, inventionModel, jobRuns/jobCount, JobTypeEnum.Invent);
      propertiesNode.Children.Add(durationNode);
      // The sbyte cast truncates, so a fraction of 0.157 becomes a TE of 15.
      inventionJob.TE=(float)(sbyte)(durationNode.BaseHidden*100);
      inventionJob.Duration=durationNode.Duration;
      totalJob.Duration+=durationNode.Duration;
      
      // Inventioning costs - Each of my industry models has it's own cost factors
      var inventProductionModel = _industryModels[t2Blueprint.TypeId].Manufacture;  
      
      // sciTax must have a value here, or .Value throws.
      var inventCostNode = MakeJobCostNode(false, sciTax.Value, inventProductionModel, jobRuns, JobTypeEnum.Invent, 0);
      propertiesNode.Children.Add(inventCostNode);
      inventionJob.Cost=inventCostNode.Cost;
      totalJob.Cost+=inventionJob.Cost;

      var materials = MakeMaterialsNode(blueprintIsValid, inventionModel, 0, jobRuns, "Required Datacores", false);
      inventionJob.Children.Add(materials);
      inventionJob.MakeLeastReady(materials.ReadyState);
      totalJob.PackagedVolume=materials.PackagedVolume;
      totalJob.Cost+=materials.Cost;
      
      var skillNode = MakeSkillNode(blueprintIsValid, inventionModel);
      inventionJob.Children.Add(skillNode);      
      inventionJob.MakeLeastReady(skillNode.ReadyState);


      if (decryptor!=null) {
        var decryptoWarehouseLevel=GetWarehouseLevel(decryptor.TypeId, false);
        var procPrice=GetProcurementPrice(decryptor.TypeId);
        
        var decCost = (procPrice*jobRuns);
        if (decryptoWarehouseLevel>=jobRuns) {
          ReserveWarehouseLevel(decryptor.TypeId, jobRuns);
        }
        var group=AppState.Get.Business.LookupGroupModel(decryptor.GroupId);          
        inventionJob.Children.Add(new IndustryCalcTreeNode(blueprintIsValid, decryptor.TypeId, decryptor.Name, group.Name, group.Category.Name) {
          Cost=decCost, Quantity=jobRuns, Kind=decryptoWarehouseLevel>=jobRuns ? "Available" : "Buy", BaseDecimal=(decimal)decryptoWarehouseLevel
        });
        totalJob.Cost+=decCost;          
      }

      totalJob.MakeLeastReady(inventionJob.ReadyState);

      return totalJob;
    }
  #endregion
}
