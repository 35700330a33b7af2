/*
 * Client view of one tournament participant, built from the server's participant record. Identity,
 * name, level and clan are read from the character-with-clan data, while the squad and copied
 * location changes are fixed at construction. Score, place and score-for-victory range are
 * replaced by Update with each incremental change. TourneyInfo orders participants with
 * SortByPlace and finds the local player through IsMe.
 */
namespace Sh.Tourney
{
    using ServerInteraction;
    using Settings;
    using UnityUI;
    using Units;

    public class TourneyParticipantInfo
    {
        private readonly CharacterWithClanInfo _characterWithClanInfo;
        private readonly BattleSquad _squad;
        private readonly CopiedLocationChanges _changes;
        private int _score;
        private int _place;
        private IntRange _scoreForVictory;

        public TourneyParticipantInfo(TourneyParticipant value)
        {
            _characterWithClanInfo = value.Character;
            _score = value.Score;
            _squad = new BattleSquad(value.Squad);
            _place = value.Place;
            // When the server omits the range, it defaults to 0..0.
            _scoreForVictory = value.HasScoreForVictory ? value.ScoreForVictory : new IntRange(0, 0);
            _changes = value.CopiedLocationChanges;
        }

        public void Update(TourneyInfoChange.Types.ParticipantScores participantScore)
        {
            _score = participantScore.Score;
            _place = participantScore.Place;
            // Unlike the constructor, Update takes the range without a presence check.
            _scoreForVictory = participantScore.ScoreForVictory;
        }

        public int Score
        {
            get { return _score; }
        }

        public string Name
        {
            get { return _characterWithClanInfo.Character.Name; }
        }

        public bool IsMe()
        {
            // Compares the character id with the local player's id.
            return Id == Game.Id;
        }

        public int Id
        {
            get { return _characterWithClanInfo.Character.Id; }
        }

        public int Place
        {
            get { return _place; }
        }

        public ClanInfo Clan
        {
            get { return _characterWithClanInfo.ClanInfo; }
        }

        public int Level
        {
            get { return _characterWithClanInfo.Character.Level; }
        }

        public static int SortByPlace(TourneyParticipantInfo a, TourneyParticipantInfo b)
        {
            // Ascending order; e.g. places 3 and 1 give 2, which is positive, so place 1 sorts
            // first.
            return a.Place - b.Place;
        }

        public IntRange GetScoreForVictory()
        {
            return _scoreForVictory;
        }

        public ITooltipCharacterInfo GetTooltipCharacterInfo()
        {
            // Builds a new tooltip object on each call.
            return new TooltipCharacterInfo(_characterWithClanInfo.Character, _changes);
        }

        public BattleSquad GetSquad()
        {
            return _squad;
        }
    }
}
