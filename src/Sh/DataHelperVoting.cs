/*
 * Turns the raw voting messages into VotingData objects on first access and caches them. Clear
 * drops both the raw data and the cache, so the next lookup rebuilds the wrappers from whatever
 * the reader then supplies.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh
{
    public class DataHelperVoting : IDataHelperElement
    {
        readonly IMessagesCollection<Voting> _voteData;

        /// <summary>
        /// Null means the wrappers have not been built yet; Clear sets it back to null.
        /// </summary>
        List<VotingData> _voteSettingsListTmp;

        public DataHelperVoting()
        {
            _voteData = MessagesReaderFactory.CreateForRepeated(Voting.DefaultInstance, 954);
        }
     
        private List<VotingData> VoteSettingsList
        {
            get
            {
                // Built once from the collection in its original order, one VotingData per
                // message.
                if (_voteSettingsListTmp == null)
                {
                    _voteSettingsListTmp = new List<VotingData>();
                    var votingSettings = _voteData.GetCollection();
                    _voteSettingsListTmp.Clear();
                    for (int i = 0; i < votingSettings.Count; i++)
                    {
                        _voteSettingsListTmp.Add(new VotingData(votingSettings[i]));
                    }
                }
                return _voteSettingsListTmp;
            }
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _voteData.SetDataReader(reader);
        }

        public void Clear()
        {
            _voteData.Clear();
            // Without this reset, lookups would keep returning wrappers built from the previously
            // loaded data.
            _voteSettingsListTmp = null;
        }

        public VotingData GetVoteSetting(int id)
        {
            // Returns the first wrapper with a matching Id, or null when there is none.
            return VoteSettingsList.FirstOrDefault(i => i.Id == id);
        }
    }
}
