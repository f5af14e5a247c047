/*
 * Merges the security controls of a component with those of a system security plan into one list
 * with one entry per ControlId. Entries from both sources are folded into the first entry seen,
 * which combines their objectives and statuses. A second pass then recomputes each status from its
 * objectives.
 */
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Microsoft.Extensions.Caching.Memory;

namespace Atlas.Application.Services;

    public sealed partial class ControlImplementationService : IControlImplementationService
    {
        
        public async Task<List<dynamic>> GetNormalizedCombinedControls(int componentId, int sspId)
        {
            var sspControlObj = await GetScListByPlan(sspId);
            var componentControlObj = await GetScListByComponent(componentId);
            // Component controls come first, so for a ControlId present in both sources, the
            // component entry is the one kept and changed.
            IEnumerable<dynamic> normalizedSecCnt = componentControlObj.Concat(sspControlObj);
            var normalizedSecCntL = new List<dynamic>();
            foreach (var ctrl in normalizedSecCnt)
            {
                // This is a linear search on each pass, so the merge is quadratic in the number of
                // controls.
                var needChange = normalizedSecCntL.Find(x => x.ControlId == ctrl.ControlId);
                if(needChange == null)
                {
                    normalizedSecCntL.Add(ctrl);
                }
                else
                {
                    // Only objectives whose ObjectiveId is not already on the kept entry are
                    // appended to its Objectives list.
                    foreach (var obj in ((dynamic) ctrl).Objectives)
                    {
                        var alreadyAdded = false;
                        foreach (var totalObj in needChange.Objectives)
                        {
                            if (totalObj.ObjectiveId == obj.ObjectiveId)
                            {
                                alreadyAdded = true;
                                break;
                            }
                        }
                        if(!alreadyAdded)
                        needChange.Objectives.Add(obj);
                    }

                    // The && binds tighter than ||. Fully Implemented always overwrites the kept
                    // status, and Partially Implemented overwrites it unless it is already Fully
                    // Implemented. Not Implemented, handled below, only fills a null status. For
                    // example, a component Partial status followed by a plan Full status gives
                    // Full.
                    if (((dynamic) ctrl).Status == EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.FullyImplemented) ||
                        ((dynamic) ctrl).Status == EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.PartiallyImplemented)&&
                        needChange.Status != EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.FullyImplemented))
                        {
                            needChange.Status = ((dynamic) ctrl).Status;
                        }
                    else if(((dynamic) ctrl).Status == EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.NotImplemented) &&
                            needChange.Status == null){
                                needChange.Status = ((dynamic) ctrl).Status;
                            }
                }
            }
            // Only the kept entries are updated, and TotalObjectives is set from the merged
            // objective count.
            foreach (var needChange in normalizedSecCntL)
            {
                var totalObjectives = needChange.Objectives;
                needChange.TotalObjectives = totalObjectives.Count;

                // A control with no objectives keeps the status from the merge above.
                if(totalObjectives.Count > 0)
                {
                    bool allObjFullImpl = true;
                    if(needChange.Objectives.Count == 0)
                    {
                        needChange.Status = EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.NotImplemented);
                    }else{
                        Console.WriteLine("ctrl.Objectives.Count: " + needChange.Objectives.Count + " totalObjectives.Count: " + totalObjectives.Count);
                        foreach (var obj in needChange.Objectives)
                        {
                            // Any objective that is not Fully Implemented, including Partially
                            // Implemented, makes the control Not Implemented. For example,
                            // objectives Full and Partial give Not Implemented.
                            if (obj.Status != EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.FullyImplemented))
                            {
                                allObjFullImpl = false;
                            }
                        }
                        if(allObjFullImpl && needChange.Objectives.Count == totalObjectives.Count)
                        {
                            needChange.Status = EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.FullyImplemented);
                        }else{
                            needChange.Status = EnumDescriptionHelper<ImplementationStatus>.GetEnumDescription(ImplementationStatus.NotImplemented);
                        }
                    }
                }
            }            
            // The list is already complete here, so this simply returns it.
            return await Task.FromResult(normalizedSecCntL);  
        }
    }
