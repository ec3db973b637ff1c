/*
 * Shows one level entry. UpdateInfo pushes a Level's index, name, stars and lock state through
 * write-only properties and hooks the background button to report the index through OnClickLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILevel : MonoBehaviour {

    [SerializeField]
    Button btnBg;
    [SerializeField]
    Image imgLock;
    [SerializeField]
    Image[] imgStars;
    public System.Action<int> OnClickLevel;
    [SerializeField]
    Text txtLevel;
    [SerializeField]
    Text txtName;
    public int Star {
        set {
            foreach (var star in imgStars) {
                star.gameObject.SetActive(false);
            }
            // For a value outside 1 to imgStars.Length all stars stay hidden; otherwise the first
            // value stars show, for example 2 of 3.
            if (value > 0 && value <= imgStars.Length) {
                for (int i = 0; i < imgStars.Length; i++) {
                    imgStars[i].gameObject.SetActive(value > i);
                }
            }

        }
    }
    public bool Lock {
        set {
            imgLock.gameObject.SetActive(value);
        }
    }
    public string Name {
        set {
            txtName.text = value;
        }
    }
    public int Level {
        set {
            // A zero or negative level leaves the previous text in place.
            if (value > 0) {
                txtLevel.text = value.ToString();
            }

        }
    }
    public void UpdateInfo(Level lev) {
        Level = lev.Index;
        Name = lev.Name;
        Star = lev.Star;
        Lock = lev.Lock;
        btnBg.onClick.AddListener(delegate () {
            if(OnClickLevel != null) {
                OnClickLevel(lev.Index);
            }                
        });
            
    }
}
