/// <summary>
/// Shows a win screen once each time the winF flag on the Animal component of "Main Camera" turns
/// true: it shows win_mc, hides the puzzle, plays the sound and spawns particles. Awake finds both
/// objects by name, and Start clears both flags.
/// </summary>
[System.Serializable]
public class win_Script : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject win_mc;
    public UnityEngine.GameObject Puzzle_mc;
    public UnityEngine.GameObject Puzzle_bg;
    public UnityEngine.GameObject Particle_mc;
    public UnityEngine.GameObject success_Obj;
    public UnityEngine.AudioSource success_Sound;
    public UnityEngine.GameObject Animal_object;
    public Animal Animal_script;
    /// <summary>
    /// Latch that win_Game sets so the win runs only once; Update clears it when the Animal flag
    /// drops, so the next win can run.
    /// </summary>
    public bool winF;

    public void Awake()
    {
        this.success_Obj = UnityEngine.GameObject.Find("success_Sound");
        this.success_Sound = ((UnityEngine.AudioSource)(this.success_Obj.GetComponent(typeof(UnityEngine.AudioSource))));
        this.Animal_object = UnityEngine.GameObject.Find("Main Camera");
        this.Animal_script = ((Animal)(this.Animal_object.GetComponent(typeof(Animal))));
    }

    public void Start()
    {
        this.Animal_script.winF = false;
        this.winF = false;
    }

    public void Update()
    {
        if (this.Animal_script.winF && !this.winF)
        {
            this.win_Game();
        }

        if (!this.Animal_script.winF)
        {
            this.winF = false;
        }
    }

    public void win_Game()
    {
        this.win_mc.SetActive(true);
        this.Puzzle_mc.SetActive(false);
        this.success_Sound.Play();
        // Spawns particles at the background's x and y, one unit lower in z.
        UnityEngine.Object.Instantiate(this.Particle_mc, new UnityEngine.Vector3(this.Puzzle_bg.transform.position.x, this.Puzzle_bg.transform.position.y, (this.Puzzle_bg.transform.position.z - 1)), this.transform.rotation);
        this.winF = true;
    }
}
