/*
 * Plays one song at a time from a set of clips, each paired with a checkbox toggle at the same
 * array position. Each public handler b0 to b19 works on the shared index oznacena. Pressing the
 * handler for the current song stops playback and resets the index. Pressing any other handler
 * first unchecks the previous song's toggle through changeToggle, then records its own index,
 * stops the audio source and starts the matching clip.
 */
using UnityEngine;

public class playSong : MonoBehaviour {

        /// <summary>
        /// Clip per handler index. The handlers read pisnicky[0] through pisnicky[19], so the array
        /// needs at least twenty entries or the later handlers throw IndexOutOfRangeException when
        /// switching.
        /// </summary>
        public AudioClip[] pisnicky;
        /// <summary>
        /// Toggle objects indexed like pisnicky. Any entry that changeToggle reaches must carry a
        /// UIToggle component, because the result of GetComponent is used directly.
        /// </summary>
        public GameObject[] checkboxi;

        /// <summary>
        /// Index of the currently selected song. 21 is the reset value and lies outside the range 0
        /// to 19 used by the handlers, so no handler treats it as its own song. changeToggle clears
        /// nothing for it unless checkboxi has at least 22 entries.
        /// </summary>
        int oznacena = 21;

        /// <summary>
        /// Start is empty, so nothing plays and no toggle changes until a handler runs.
        /// </summary>
        void Start () {
        
        }

        /// <summary>
        /// Unchecks only the toggle at the current index. It must run before oznacena is
        /// overwritten so that it clears the previous song's toggle; run afterwards, it would
        /// uncheck the toggle just chosen. Example: with oznacena 4, the loop reaches j equal to 4
        /// and sets that toggle's value to false.
        /// </summary>
        void changeToggle(){
                // Length minus one with <= visits each index once; an empty array skips the loop,
                // and an index beyond the array is never matched.
                for (int j = 0; j <= checkboxi.Length - 1; j++) {
                        if(j==oznacena){
                                checkboxi[j].GetComponent<UIToggle>().value = false;
                        }
                }
        }

        /// <summary>
        /// Handler for song 0; the other handlers repeat these steps with their own index. Pressing
        /// it while song 0 is selected acts as a stop: the index returns to 21 and audio stops,
        /// with no toggle write. Example: with oznacena 3, b0 clears checkboxi[3], sets oznacena to
        /// 0, stops the source and plays pisnicky[0].
        /// </summary>
        public void b0(){

                if (oznacena == 0) {
                        oznacena = 21;
                        // The AudioSource must sit on this same GameObject, since every handler
                        // fetches it with GetComponent on each call.
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 0;
                        // Stopping first means the previous song ends before the new clip starts.
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// Same deselect-or-switch logic as b0, keyed to index 1.
        /// </summary>
        public void b1(){
                if (oznacena == 1) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 1;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// The literal compared, assigned and used to pick the clip must be the same number in each
        /// handler, here 2.
        /// </summary>
        public void b2(){
                if (oznacena == 2) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 2;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// After b0, calling b3 makes changeToggle uncheck checkboxi[0] before oznacena becomes 3.
        /// </summary>
        public void b3(){
                if (oznacena == 3) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 3;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b4(){
                if (oznacena == 4) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 4;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// Pressing b5 twice in a row plays pisnicky[5] and then stops it, leaving oznacena at 21.
        /// </summary>
        public void b5(){
                if (oznacena == 5) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 5;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b6(){
                if (oznacena == 6) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 6;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b7(){
                if (oznacena == 7) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 7;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// Switching from song 8 to another song is the only path that unchecks checkboxi[8] in
        /// code.
        /// </summary>
        public void b8(){
                if (oznacena == 8) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 8;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b9(){
                if (oznacena == 9) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 9;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// Two-digit indices behave the same way; pisnicky[10] must exist for this branch.
        /// </summary>
        public void b10(){
                if (oznacena == 10) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 10;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b11(){
                if (oznacena == 11) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 11;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b12(){
                if (oznacena == 12) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                // This switch branch follows the same order as the other handlers; only its
                // indentation differs.
                changeToggle ();
                oznacena = 12;
                GetComponent<AudioSource>().Stop ();
                GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b13(){
                if (oznacena == 13) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 13;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b14(){
                if (oznacena == 14) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                // The order is the same as above: uncheck the old toggle, store 14, stop, then
                // play.
                changeToggle ();
                oznacena = 14;
                GetComponent<AudioSource>().Stop ();
                GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b15(){
                if (oznacena == 15) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 15;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// If checkboxi has fewer than 17 entries, switching away from song 16 leaves its toggle
        /// untouched.
        /// </summary>
        public void b16(){
                if (oznacena == 16) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 16;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b17(){
                if (oznacena == 17) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 17;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        public void b18(){
                if (oznacena == 18) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 18;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

        /// <summary>
        /// Highest index handled. If checkboxi is shorter than twenty, the loop in changeToggle
        /// never reaches 19, so this song's toggle stays checked when another is chosen.
        /// </summary>
        public void b19(){
                if (oznacena == 19) {
                        oznacena = 21;
                        GetComponent<AudioSource>().Stop ();
                } else {
                        changeToggle ();
                        oznacena = 19;
                        GetComponent<AudioSource>().Stop ();
                        GetComponent<AudioSource>().PlayOneShot (pisnicky[oznacena]);
                }
        }

}
