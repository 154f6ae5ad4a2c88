/*
 * Looks up team badge sprites by team id, using two separate arrays for ordinary and next-match
 * icons.
 */
using UnityEngine;

namespace Assets.Content.Scripts.System
{
    public class ContentProvider : MonoBehaviour
    {
        [SerializeField]
        private Sprite[] _teamIcons;

        [SerializeField]
        private Sprite[] _nextMatchTeamIcons;

        public Sprite GetTeamIcon(int teamId)
        {
            // The id is used directly as an index, so id 1 is the second sprite, and an id outside
            // the array throws IndexOutOfRangeException.
            return _teamIcons[teamId];
        }

        public Sprite GetNextMatchTeamIcon(int teamId)
        {
            return _nextMatchTeamIcons[teamId];
        }
    }
}
