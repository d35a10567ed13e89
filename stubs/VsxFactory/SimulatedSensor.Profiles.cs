// Stand-in for the sensor behind the SDK LORVINOR.Foundation.VsxFactory (see SimulatedSensor):
// the names and information texts the sensor keeps for its profiles (parameter sets 1..32),
// which the multiprofile view of the configurator (010) shows and edits.
using System.Collections.Generic;
using System.Linq;

namespace LORVINOR.Foundation.VsxFactory
{
    internal partial class SimulatedSensor
    {
        /// <summary>name and information of each profile, by profile</summary>
        private readonly Dictionary<int, string[]> _profileTexts = new Dictionary<int, string[]>();
        private int _selectedProfile;

        /// <summary>
        /// The profile (1..32) that a new name or information is kept for, chosen with a profile
        /// request; the active profile until one was chosen.
        /// </summary>
        public int SelectedProfile
        {
            get { return _selectedProfile >= 1 && _selectedProfile <= PROFILES ? _selectedProfile : ActiveJob; }
            set { _selectedProfile = value; }
        }

        /// <summary>
        /// The ParameterSets parameter: "name|information" of each profile, in profile order,
        /// ';'-separated.
        /// </summary>
        private string ParameterSets()
        {
            return string.Join(";", Enumerable.Range(1, PROFILES).Select(profile =>
            {
                string[] texts;
                return _profileTexts.TryGetValue(profile, out texts) ? texts[0] + "|" + texts[1] : "|";
            }));
        }

        /// <summary>
        /// A value set for the ProfileName or ProfileInformation parameter is kept for the
        /// selected profile.
        /// </summary>
        private void KeepProfileText(string key, string value)
        {
            int text = key == Simulation("ProfileName") ? 0 : key == Simulation("ProfileInformation") ? 1 : -1;
            if (text < 0 || key == string.Empty)
            {
                return;
            }
            string[] texts;
            if (!_profileTexts.TryGetValue(SelectedProfile, out texts))
            {
                texts = new[] { string.Empty, string.Empty };
                _profileTexts[SelectedProfile] = texts;
            }
            texts[text] = value;
        }

        /// <summary>
        /// A profile saved into keeps the current name and information; an erased one has none.
        /// </summary>
        private void KeepProfileTexts(int job, bool erased)
        {
            if (erased)
            {
                _profileTexts.Remove(job);
            }
            else if (Has(Simulation("ProfileName")))
            {
                _profileTexts[job] = new[] { Get(Simulation("ProfileName")), Has(Simulation("ProfileInformation")) ? Get(Simulation("ProfileInformation")) : string.Empty };
            }
        }
    }
}
