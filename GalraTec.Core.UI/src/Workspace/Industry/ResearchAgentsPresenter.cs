/*
 * Fills the research agents view model for the selected character and fetches agent portraits that
 * are missing. Selecting a character loads the character's research records, the ESI sync times,
 * point totals and a tree of agents whose children are their research topics.
 * UpdateCharacterResearch first asks the business layer to update the character's research, then
 * reloads. Missing portraits are queued by callers and drained by one background task per queue,
 * which flags each downloaded item and raises a refresh event through the view model.
 */
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

using System.Collections.Concurrent;

namespace GalraTec.Core.UI.Workspace.Industry
{
	internal class ResearchAgentsPresenter : PresenterBase
	{
		private readonly ConcurrentQueue<ResearchModel> _missingResearchIconQueue = [];
		private Task _missingResearchIconsTask = Task.CompletedTask;
		private readonly ConcurrentQueue<AgentTreeNode> _missingIconQueue = [];
		private Task _missingIconsTask = Task.CompletedTask;

		internal ResearchAgentsViewModel ViewModel { get; } = new();

		internal ResearchAgentsPresenter(IndustryWorkspace workspace) : base(workspace)
		{
		}

		internal override Task CharacterSelected(CharacterItem characterItem)
		{
			return LoadResearchAgents();
		}

		private async Task LoadResearchAgents()
		{
			// Yields so the rest of the load runs off the caller's thread; after
			// ConfigureAwait(false) the view model is set from a thread-pool thread.
			await Task.Delay(1).ConfigureAwait(false);

			var vm = ViewModel;
			var business = AppState.Get.Business;

			vm.EmptyListMessage = "loading research agents...";

			var research = business.GetCharacterResearch(CurrentCharacterId);
			vm.Research = research;
			vm.ActiveAgents = research.Count;

			LastUpdatedModel esi = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.CharacterResearch, CurrentCharacterId, 0);
			vm.EsiLastUpdated = esi.LastModified;
			vm.EsiExpires = esi.Expires;

			// Sums over all research records, so two agents at 100 and 250 points with 10 and 20
			// per day give TotalRP 350 and PointsPerDay 30.
			double rp = 0;
			double rpd = 0;
			foreach (var researchModel in vm.Research)
			{
				rp += researchModel.CurrentPoints;
				rpd += researchModel.PointsPerDay;
			}
			vm.TotalRP = rp;
			vm.PointsPerDay = rpd;

			List<ResearchAgentModel> data = business.GetResearchAgents();
			List<AgentTreeNode> agents = [];
			foreach (var agent in data)
			{
				// Assigning Children here marks the agent node as expandable even when it has no
				// topics.
				var agentNode = new AgentTreeNode()
				{
					AgentId = agent.AgentId,
					AgentName = agent.AgentName,
					Level = agent.Level,
					Corporation = agent.Corporation,
					SystemId = agent.SystemId,
					LocationName = agent.LocationName,
					Region = agent.Region,
					Children = []
				};
				foreach (var item in agent.ResearchTopics)
				{
					// Topic nodes reuse AgentName for the topic text, keep AgentId at 0 and have
					// null Children.
					var researchNode = new AgentTreeNode()
					{
						AgentName = item.Value
					};

					agentNode.Children.Add(researchNode);
				}

				agents.Add(agentNode);
			}

			// Agents is assigned only after the whole tree is built, so the change notification
			// carries a complete list.
			vm.Agents = agents;

			vm.EmptyListMessage = "no research agents found";
		}

		internal async Task UpdateCharacterResearch()
		{
			ResearchAgentsViewModel? vm = ViewModel;
			// The earlier message is restored in finally, so it returns even if the update throws,
			// and it overwrites the message LoadResearchAgents sets.
			var oldMessage = vm.EmptyListMessage;
			vm.EmptyListMessage = "updating research agents...";
			try
			{
				await AppState.Get.Business.UpdateCharacterResearch(CurrentUserCharacter).ConfigureAwait(false);
				await LoadResearchAgents().ConfigureAwait(false);
			}
			finally
			{
				vm.EmptyListMessage = oldMessage;
			}
		}

		private async Task FetchMissingResearchIcons()
		{
			var vm = ViewModel;
			// Drains until the queue is empty; an item whose download returns false is dropped
			// without retry.
			while (_missingResearchIconQueue.TryDequeue(out ResearchModel? node))
			{
				bool result = await AppState.Get.Business.DownloadMissingPortrait(node.AgentId).ConfigureAwait(false);
				if (result)
				{
					node.HasIcon = true;
					vm.RefreshResearchItem(node);
				}
			}
		}

		internal void SignalMissingResearchIcon(ResearchModel node)
		{
			_missingResearchIconQueue.Enqueue(node);

			// A new drain task starts only when the previous one has finished, so at most one runs
			// per queue.
			if (_missingResearchIconsTask.IsCompleted)
			{
				_missingResearchIconsTask = Task.Run(FetchMissingResearchIcons);
			}
		}


		private async Task FetchMissingIcons()
		{
			var vm = ViewModel;
			while (_missingIconQueue.TryDequeue(out AgentTreeNode? node))
			{
				bool result = await AppState.Get.Business.DownloadMissingPortrait(node.AgentId).ConfigureAwait(false);
				if (result)
				{
					node.HasIcon = true;
					vm.RefreshAgentItem(node);
				}
			}
		}

		internal void SignalMissingIcon(AgentTreeNode node)
		{
			// Agent nodes use their own queue and task, independent of the research record queue.
			_missingIconQueue.Enqueue(node);

			if (_missingIconsTask.IsCompleted)
			{
				_missingIconsTask = Task.Run(FetchMissingIcons);
			}
		}
	}
}
