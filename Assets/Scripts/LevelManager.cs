/*
 * Builds a scrolling level from GameManager.levelOffset: gamePatternGenerator places gameplay
 * pattern prefabs under levelNode, and levelGenerator drives the parallax decor layers and a timed
 * cycle of game levels. Awake creates the LayerPool holder, which generateLayerPicturePool and
 * generateGameLevelsPool fill with inactive instances; displayDecor later activates those
 * instances as each layer scrolls. levelGenerator calls displayDecor for every decor layer and
 * then updates the cycle timer, so the endLevel flag it sets is first seen by displayDecor on the
 * next call, where transition pictures are placed and the layer's node and step counters pass to
 * the next game level. Both generators compare a nextStep counter against travelled distance, and
 * both write measured widths back into serialized pattern and picture data that was left at zero.
 */
using System;
using UnityEngine;

[Serializable]

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// Index into gameLevels; displayDecor replaces it with nextGameLevel when a level ends.
	/// </summary>
	public LevelID currentGameLevel;
	public LevelID nextGameLevel;
	
	/// <summary>
	/// Parent of every spawned pattern section; its MeshRenderer children are destroyed on init and
	/// by crateToBlack.
	/// </summary>
	public GameObject levelNode;
	
	public float[] heightLevel;
	public float ceilingHeight = 320;
	
	/// <summary>
	/// X where decor pictures start, set in Start; each picture is placed at originX + its layer's
	/// nextStep.
	/// </summary>
	public float originX;
	private float currentX;

	/// <summary>
	/// Gap after each generated batch of patterns; when patternsRelativeGap is true it is scaled by
	/// the speed ratio computed in gamePatternGenerator.
	/// </summary>
	public float patternsGap;
	public bool patternsRelativeGap= true;
	/// <summary>
	/// Gap between sections of one pattern; used as is, or scaled by speed when a pattern sets
	/// sectionsRelativeGap.
	/// </summary>
	public float sectionsGap;
	
	/// <summary>
	/// Seconds after GameManager.startTime before gamePatternGenerator starts placing patterns.
	/// </summary>
	public float startGeneratingTime;
	
	
	/// <summary>
	/// Added to the per-step random seed in displayDecor, so a different value gives a different
	/// but repeatable decor layout.
	/// </summary>
	public int decorsSeedGenerator;
	public DecorLayer[] decors;
	public GameLevelS[] gameLevels;
	
	/// <summary>
	/// One pattern is chosen per entry on each generation step; PatternType.None accepts any
	/// pattern type.
	/// </summary>
	public PatternType[] gamePatternFlows;
	/// <summary>
	/// Indexed by (int)DifficultyLevel, so it needs one entry for every level from VeryEasy to
	/// VeryHard.
	/// </summary>
	public DifficultyLevelPatterns[] gamePatterns;
	
	/// <summary>
	/// Ordered levels with durations; levelGenerator wraps back to step 0 after the last entry.
	/// </summary>
	public LevelCycleStep[] levelCycle;
	public int currentLevelCycleStep;
	private int nextLevelCycleStep;

	public GameObject alertFX;
	
	[NonSerialized]
	public static float groundLevel;
	[NonSerialized]
	public static float lowLevel;
	[NonSerialized]
	public static float highLevel;
	[NonSerialized]
	public static float ceilingLevel;
	
	private bool isDebug;

	/// <summary>
	/// Holder created in Awake for inactive pooled decor instances, so both pool builders must run
	/// after Awake.
	/// </summary>
	private GameObject layerPool;
	/// <summary>
	/// Level offset at the moment pattern generation began; subtracted so generation distance
	/// counts from zero.
	/// </summary>
	private float startlevelOffset= 0;
	/// <summary>
	/// Generation distance at which the next pattern batch is due.
	/// </summary>
	private float nextStep = 0;
	
	/// <summary>
	/// Set by levelGenerator once the current cycle step's duration has run out; displayDecor reads
	/// it to place the end-of-level transition.
	/// </summary>
	private bool endLevel = false;

	/// <summary>
	/// Cleared by OnApplicationFocus; this class never sets it back to true.
	/// </summary>
	public bool needGenerate = true;
	
	
	public void Awake(){
		this.layerPool = new GameObject("LayerPool");
	}
	
	public void Start () {
		// Half the screen width, scaled by the ratio of the screen's aspect to the reference
		// aspect, negated and moved 150 further left; e.g. 1920x1080 with a 1280x720 reference
		// gives ratio 1 and -(1920)/2 - 150 = -1110.
		this.originX = -(Screen.width * ((float)Screen.width / Screen.height / (GameManager.main.screenWidthReference / GameManager.main.screenHeightReference))) / 2 - 150; 
	}
			
    /// <summary>
    /// On each call, once the start delay has passed, compares distance travelled since generation
    /// began with nextStep and, when due, places one pattern per entry in gamePatternFlows at the
    /// current level offset.
    /// </summary>
    public virtual void gamePatternGenerator(bool init) {
        ProbabilityLevel probab;
        int i;
        int j;
        bool found;
        float value = 0;
        float innerSize;
        float linearSize;
        float sectionGap;
        GameObject childGO;
        float section_width;
        ObjectManager getWidth;
        float newWidth;
        Component[] components;
        if (!(Time.time >= GameManager.startTime + startGeneratingTime)) {
            // Before the delay ends the baseline follows the level offset, so travelled distance
            // is zero at the moment generation begins.
            this.startlevelOffset = GameManager.levelOffset;
        } else {
            if (init) {
                // Init clears every MeshRenderer object under levelNode and restarts the distance
                // count.
                Component[] objects = this.levelNode.GetComponentsInChildren(typeof(MeshRenderer));
                foreach (MeshRenderer go in objects) {
                    Destroy(go.gameObject);
                }
                this.startlevelOffset = 0;
                nextStep = 0;
            }
            var count = GameManager.levelOffset - this.startlevelOffset;
            if (count >= this.nextStep) {
                var maxGeneratedSize = 0f;
                // Seeding from the clock's milliseconds makes pattern choice vary between runs,
                // unlike the fixed seeds in displayDecor.
                UnityEngine.Random.seed = System.DateTime.Now.Millisecond;
                foreach (PatternType patternFlow in this.gamePatternFlows) {
                    // Random threshold from 0 to ProbabilityLevel.Normal; only patterns whose
                    // probability is at least this value qualify.
                    probab = (ProbabilityLevel)UnityEngine.Random.Range(0, (int)ProbabilityLevel.Normal + 1);
                    found = false;
                    var difficulty = DifficultyLevel.VeryEasy;
                    // With randomDifficulty on, any difficulty from VeryEasy to VeryHard is
                    // equally likely and distance has no effect.
                    if (GameManager.main.randomDifficulty) difficulty = (DifficultyLevel)UnityEngine.Random.Range(0, (int)DifficultyLevel.VeryHard + 1);
                    else {
                        var probabilities = new float[5];
                        // ajust is the fraction of the way from the current difficulty's distance
                        // threshold to the next; e.g. thresholds 1000 and 2000 at distance 1250
                        // give 0.25. At VeryHard it stays 1.
                        var ajust = 1f;
                        //Using distance ------------------------------------------------------------------------------------------------------------
                        if ((int)GameManager.currentDifficultyLevel < (int)DifficultyLevel.VeryHard) ajust = (GameManager.distance - GameManager.main.distanceForDifficultyLevel[(int)GameManager.currentDifficultyLevel]) / (GameManager.main.distanceForDifficultyLevel[(int)GameManager.currentDifficultyLevel + 1] - GameManager.main.distanceForDifficultyLevel[(int)GameManager.currentDifficultyLevel]);
                        var diff = 0f;
                        // Each case moves 0.6667 * ajust toward the next harder level and splits
                        // the rest among easier levels; VeryHard uses fixed values.
                        switch (GameManager.currentDifficultyLevel) {
                            case DifficultyLevel.VeryEasy:
                                probabilities[1] = 0.6667f * ajust;
                                probabilities[0] = 1 - probabilities[1];
                                probabilities[2] = 0;
                                probabilities[3] = 0;
                                probabilities[4] = 0;
                                break;
                            case DifficultyLevel.Easy:
                                probabilities[2] = 0.6667f * ajust;
                                diff = 1 - probabilities[2];
                                probabilities[1] = 0.6667f * diff;
                                probabilities[0] = 0.3333f * diff;
                                probabilities[3] = 0;
                                probabilities[4] = 0;
                                break;
                            case DifficultyLevel.Normal:
                                probabilities[3] = 0.6667f * ajust;
                                diff = 1 - probabilities[3];
                                probabilities[2] = 0.6667f * diff;
                                probabilities[1] = 0.2222f * diff;
                                probabilities[0] = 0.1111f * diff;
                                probabilities[4] = 0;
                                break;
                            case DifficultyLevel.Hard:
                                probabilities[4] = 0.6667f * ajust;
                                diff = 1 - probabilities[4];
                                probabilities[3] = 0.6667f * diff;
                                probabilities[2] = 0.2222f * diff;
                                probabilities[1] = 0.074f * diff;
                                probabilities[0] = 0.037f * diff;
                                break;
                            case DifficultyLevel.VeryHard:

                                probabilities[0] = 0.0123f;
                                probabilities[1] = 0.0247f;
                                probabilities[2] = 0.0740f;
                                probabilities[3] = 0.2222f;
                                probabilities[4] = 0.6667f;
                                break;
                        }
                        // A threshold is drawn and the loop below picks the easiest difficulty
                        // whose entry is at least that value; e.g. Normal with ajust 0.5 gives
                        // entries 0.0741, 0.1481, 0.4445, 0.3333, 0, so pro 0.1 picks Easy. If no
                        // entry reaches pro, difficulty stays VeryEasy.
                        var pro = UnityEngine.Random.Range(0f, 0.6667f);
                        for (var i2 = DifficultyLevel.VeryEasy; i2<=DifficultyLevel.VeryHard; i2++) {
                            if (pro <= probabilities[(int)i2]) {
                                difficulty = i2;
                                // Pushing i2 past VeryHard ends the loop after the first match.
                                i2 = DifficultyLevel.VeryHard + 1;
                            }
                        }
                    }

					
					
					
					
                    var lenPattern = this.gamePatterns[(int)difficulty].pattern.Length;
                    // The search starts at a random index and, if it reaches the last pattern
                    // without a match, wraps to cover the indices before it.
                    var gen = UnityEngine.Random.Range(0, lenPattern);
                    // Speed relative to the first difficulty's speed scales the gaps; e.g.
                    // levelSpeed 600 against 300 gives 2, so sectionsGap 50 becomes innerSize 100.
                    linearSize = GameManager.levelSpeed / GameManager.main.speedForDifficultyLevel[0];
                    innerSize = linearSize * this.sectionsGap; //Basic gap size
                    value = linearSize * this.patternsGap; //Basic gap size
                    //Procura um pattren aleatório que se encaixe nas regras
                    for (i = gen; i < lenPattern && found == false; i++) {
                        if (this.gamePatterns[(int)difficulty].pattern[i].available) //Pattern está Disponível?
                        {
                            // A pattern matches when its type equals this flow entry (or the entry
                            // is None) and its probability reaches probab.
                            if ((this.gamePatterns[(int)difficulty].pattern[i].type == patternFlow //O Tipo bate?
                                 || patternFlow == PatternType.None)
                                 && ((int)this.gamePatterns[(int)difficulty].pattern[i].probability >= (int)probab)) { //A probabilidade bate?
                                found = true;
                                childGO = null;
                                // Patterns without sections place nothing, but their stored width
                                // still counts toward maxGeneratedSize.
                                if (this.gamePatterns[(int)difficulty].pattern[i].section.Length > 0) //Pattern Contém Seções?
                                {
                                    sectionGap = this.sectionsGap;
                                    if (this.gamePatterns[(int)difficulty].pattern[i].sectionsRelativeGap) sectionGap = innerSize; //Gap da seção relativo?
                                    var patternWidth = 0f;
                                    // Sections are laid left to right; patternWidth holds the
                                    // running width plus gaps, so each section starts where the
                                    // previous one ended.
                                    for (j = 0; j < this.gamePatterns[(int)difficulty].pattern[i].section.Length; j++) {
                                        getWidth = null;
                                        section_width = default(float);
                                        if (gamePatterns[(int)difficulty].pattern[i].section[j].@object) //Seção Contém um Prefab?
                                        {
                                            // Sections with no prefab still add their stored width
                                            // and the gap to patternWidth.
                                            childGO = (GameObject) Instantiate(gamePatterns[(int)difficulty].pattern[i].section[j].@object);
                                            childGO.transform.parent = levelNode.transform;
                                            // Prefab position is kept as an offset from levelNode.
                                            childGO.transform.position = childGO.transform.position + levelNode.transform.position;

                                            //Mover Fallback
                                            if (childGO.name=="PS_CC-0(Clone)" || childGO.name=="PS_CrC-0(Clone)" || childGO.name=="PS_Do-0(Clone)") {
                                                // These three named prefab clones get an extra 800
                                                // units to the right.
                                                childGO.transform.position = new Vector3((childGO.transform.position.x+800),childGO.transform.position.y,childGO.transform.position.z);
                                            }

                                            // Shifts the section to the current level offset plus
                                            // the width already laid in this pattern plus one gap.
                                            childGO.transform.position = new Vector3((childGO.transform.position.x + (GameManager.levelOffset + patternWidth + sectionGap)), childGO.transform.position.y, childGO.transform.position.z);
                                            section_width = gamePatterns[(int)difficulty].pattern[i].section[j].width;
                                            // An object with no MeshRenderer of its own is a
                                            // group; its width is the furthest child right edge.
                                            if (!childGO.GetComponent(typeof(MeshRenderer))) //Este elemento é um grupo de objetos?
                                            {
                                                // String-based AddComponent calls pick components by
                                                // type name.
                                                childGO.AddComponent("PictureGroupManager");
                                                components = childGO.GetComponentsInChildren(typeof(MeshRenderer));
                                                foreach (MeshRenderer mr in components) {
                                                    mr.gameObject.AddComponent("PictureManager");
                                                    if (gamePatterns[(int)difficulty].pattern[i].section[j].width == 0) //this object single width isn't fixed?
                                                    {
                                                        // Children with no ObjectManager are skipped when
                                                        // measuring width.
                                                        getWidth = (ObjectManager) mr.gameObject.GetComponent(typeof(ObjectManager));
                                                        if (!getWidth) continue;

                                                        // Right edge of a child is its local x plus its
                                                        // ObjectManager width; the largest one becomes the
                                                        // section width.
                                                        newWidth = mr.gameObject.transform.localPosition.x + getWidth.width;
                                                        if (newWidth > section_width) section_width = newWidth;
                                                    }
                                                }
                                            } else //Este elemento é um objeto simples?
                                            {
                                                childGO.AddComponent("PictureManager");
                                                if (gamePatterns[(int)difficulty].pattern[i].section[j].width == 0) //this object width isn't fixed?
                                                {
                                                    getWidth = (ObjectManager) childGO.gameObject.GetComponent(typeof(ObjectManager));
                                                    // For a single object the width is its local x minus
                                                    // the level offset plus its ObjectManager width.
                                                    if (getWidth) section_width = (childGO.gameObject.transform.localPosition.x - GameManager.levelOffset) + getWidth.width;
                                                }
                                            }
                                        }
                                        // A measured width is written back into the pattern data,
                                        // so later uses of this section skip measuring (the
                                        // measuring code only runs while the stored width is
                                        // zero).
                                        if (gamePatterns[(int)difficulty].pattern[i].section[j].width == 0) gamePatterns[(int)difficulty].pattern[i].section[j].width = section_width;
                                        patternWidth += gamePatterns[(int)difficulty].pattern[i].section[j].width + sectionGap;
                                    }
                                    // Same caching for the whole pattern: the first generation
                                    // fixes its width.
                                    if (gamePatterns[(int)difficulty].pattern[i].width == 0) gamePatterns[(int)difficulty].pattern[i].width = patternWidth;
                                }
                                // The batch advances by its widest pattern, so patterns from
                                // different flow entries overlap in x rather than being chained.
                                if (gamePatterns[(int)difficulty].pattern[i].width > maxGeneratedSize) maxGeneratedSize = gamePatterns[(int)difficulty].pattern[i].width;
                            }
                        }
				
                        //Início do loop user para caso pattren random chegue ao maior
                        if (i == gamePatterns[(int)difficulty].pattern.Length - 1 && gen > 0) {
                            // Wrap-around: the upper bound becomes the original start, gen becomes
                            // 0 so this runs only once, and i = -1 turns into 0 after the loop's
                            // increment.
                            lenPattern = gen;
                            gen = 0;
                            i = -1;
                        }
				
                    }
				
                }
                //Gap da camada diz respeito ao gap da fase atual
                sectionGap = patternsGap;
                // value holds the speed-scaled patternsGap from the last flow entry handled; e.g.
                // maxGeneratedSize 900 and gap 100 move nextStep up by 1000.
                if (patternsRelativeGap) sectionGap = value; //Gap relativo
                //Atualizando o passo com o tamanho máximo de espaço ocupado pelo pattern + gap
                nextStep = nextStep + maxGeneratedSize + sectionGap;
            }
        }
	}
	
	/// <summary>
	/// Updates every decor layer through displayDecor, then checks whether the current cycle step
	/// has run past its duration.
	/// </summary>
	public virtual void levelGenerator (bool init) {
        int i;
        int j;
        int nextStepT;
        for (i=0; i < this.decors.Length; i++) {
            if (init) {
                // Init makes unique pictures available again, since displayDecor marks them
                // unavailable once used.
                for (j=0; j < this.decors[i].layerPicture.Length; j++) this.decors[i].layerPicture[j].available = true;
            }
            // The endLevel passed here is the value from the previous call; it is updated below.
            displayDecor(decors[i], i, this.decorsSeedGenerator,init,this.endLevel);
		}
		
		//Aplica o ciclo de níveis
        if (init) {
            // Init restarts the level cycle at its first step and starts that level's timer now.
            this.currentLevelCycleStep = 0;
            this.currentGameLevel = levelCycle[this.currentLevelCycleStep].levelID;
            this.gameLevels[(int)currentGameLevel].startTime = Time.time;
			
            // Also resets availability of the starting game level's own decor pictures.
            for (j=0; j < this.gameLevels[(int)currentGameLevel].decorLayer.layerPicture.Length; j++) this.gameLevels[(int)currentGameLevel].decorLayer.layerPicture[j].available = true;
        }
        // A startTime of 0 means the level's timer has not started yet; displayDecor sets it when
        // that level's layer next generates.
        if (this.gameLevels[(int)currentGameLevel].startTime != 0 && !(this.levelCycle[this.currentLevelCycleStep].duration >= Time.time - this.gameLevels[(int)currentGameLevel].startTime)) {
            // Only the first call after expiry advances the cycle; later calls keep endLevel true
            // without stepping again.
            if (!this.endLevel) {
                // nextStepT and currentLevelCycleStep both move one step ahead, wrapping to 0
                // after the last entry.
                if (this.currentLevelCycleStep < this.levelCycle.Length - 1) {
                    nextStepT = this.currentLevelCycleStep + 1;
                }
                else {
                    nextStepT = 0;
                }
                if (this.currentLevelCycleStep < this.levelCycle.Length - 1) {
                    this.currentLevelCycleStep++;
                }
                else {
                    this.currentLevelCycleStep = 0;
                }
                // Level that displayDecor will switch to when it places the transition.
                this.nextGameLevel = this.levelCycle[nextStepT].levelID;
            }
            // Stays true until displayDecor zeroes the new level's startTime, which makes the
            // check above fail on a later call.
            this.endLevel = true;
        }
        else {
            this.endLevel = false;
        }
	}

    /// <summary>
    /// Moves one parallax layer and fills it with pooled pictures up to its nextStep; when endLevel
    /// is set it instead places the transition pictures and hands the layer to the next game level.
    /// </summary>
    public virtual void displayDecor(DecorLayer DL, int l, int randomSeed, bool init, bool endLevel) {
        int i;
        //Inicializa Layer
        if (init) {
            // Init restarts the layer's step counters, so it is filled again from originX.
            DL.nextStep = 0;
            DL.stepOffset = 0;
        }
        //Ajusta profundida
        if (!DL.node) {
            // The layer node is created once and kept; its z is the layer's depth.
            DL.node = new GameObject("Layer" + l);
            DL.node.transform.position = new Vector3(DL.node.transform.position.x, DL.node.transform.position.y, DL.depth);
        }
		
        //Mover Layers-----------------------------------
        if (GameManager.gameStarted && !GameManager.gamePaused) {
            // The node follows the level offset scaled by paralaxFactor and is run through
            // FTool.Vector3ToInt.
            DL.node.transform.position = new Vector3(GameManager.levelOffset * DL.paralaxFactor, DL.node.transform.position.y, DL.node.transform.position.z);
            DL.node.transform.position = FTool.Vector3ToInt(DL.node.transform.position);

        }
        // Distance this layer has fallen behind the level offset, plus stepOffset; e.g.
        // paralaxFactor 0.5, levelOffset 1000 and stepOffset 0 put the node at 500 and give count
        // 500. It is computed once, before the loop below.
        var count = Mathf.FloorToInt(DL.stepOffset + (GameManager.levelOffset - DL.node.transform.position.x));
        // Layers with display off are moved but get no new pictures.
        if (DL.display && count >= DL.nextStep) {
            //Gera novos elementos na Layer
            if (!endLevel) {
                var g = 0; //Para evitar loop infinito
                // Fills until nextStep reaches Screen.width (first fill) and until nextStep passes
                // count; g caps the loop at 1000 passes.
                while ((DL.nextStep < Screen.width || count >= DL.nextStep) && g < 1000) {
                    g++;


                    //Inicia a cronologia das fases se estiver na primeira camada
                    if (DL == gameLevels[(int)currentGameLevel].decorLayer && gameLevels[(int)currentGameLevel].startTime == 0) {
                        // The first picture placed on the current game level's layer starts that
                        // level's timer, which levelGenerator then measures against the cycle
                        // step's duration.
                        gameLevels[(int)currentGameLevel].startTime = Time.time;

                        if (nextLevelCycleStep != 0) currentLevelCycleStep = nextLevelCycleStep;
                    }
					
                    //Imagem que vai ser gerada
                    UnityEngine.Random.seed = l + DL.nextStep + randomSeed;
                    var found = false;
                    var value = 0f;
                    // These draws follow the seed set just above from layer index, nextStep and
                    // decorsSeedGenerator, so the same step on the same layer always gets the same
                    // choice.
                    var rChoose = UnityEngine.Random.Range(0, DL.layerPicture.Length);
                    var probab = UnityEngine.Random.Range(0, (int)ProbabilityLevel.Normal + 1);
                    int searchEnd = DL.layerPicture.Length;

                    // Same wrap-around search as in gamePatternGenerator: from rChoose to the end,
                    // then from 0 up to rChoose.
                    for (i = rChoose; i < searchEnd && found == false; i++) {
                        if (DL.layerPicture[i].picture //É uma picture?
                            && DL.layerPicture[i].available //Não é única ou está disponivel?
                            && ((int)DL.layerPicture[i].probability >= probab)) { //A probabilidade bate?
                            if (isDebug) Debug.Log("pictrue is name->" + DL.layerPicture[i].picture.name);

                            //Pega dos pool um elemento não utilizado
                            int poolLength = DL.layerPicture[i].pool.Length;
                            GameObject child = null;

                            // Uses the first inactive pooled instance and reparents it from
                            // LayerPool to this layer's node.
                            for (var j = 0; j < poolLength; j++) {
                                if (!DL.layerPicture[i].pool[j].activeSelf) {
                                    found = true;
                                    child = DL.layerPicture[i].pool[j];
                                    child.transform.parent = DL.node.transform;
                                    child.SetActive(true);
									
                                    break;
                                }
                            }
                            // With every instance of this picture in use, the search stops and the
                            // step falls back to defaultStep.
                            if(!child) {
                                if(isDebug) Debug.Log("pictrue is null->"+DL.layerPicture[i].picture.name);
                                found = false;
                                break;
                            }

                            //Ajuste de Posição
                            child.transform.localPosition = new Vector3(
                                originX + DL.nextStep,
                                child.transform.localPosition.y,
                                child.transform.localPosition.z
                                );
                            // Optional random horizontal jitter within plus or minus
                            // randomHVariation.
                            if (DL.randomHVariation != 0) child.transform.localPosition = new Vector3(child.transform.localPosition.x + UnityEngine.Random.Range(-DL.randomHVariation, DL.randomHVariation), child.transform.localPosition.y, child.transform.localPosition.z);
                            value = 0;
                            // With vertical variation, y becomes height plus jitter, and the
                            // jitter is reused for z: (value - V) * 0.25 lies between -0.5V and 0;
                            // e.g. V 20 and jitter 10 give z -2.5.
                            if (DL.randomVVariation != 0) {
                                value = UnityEngine.Random.Range(-DL.randomVVariation, DL.randomVVariation);
                                child.transform.localPosition = new Vector3(
                                    child.transform.localPosition.x,
                                    DL.height + value,
                                    child.transform.localPosition.z
                                    );
                                value = (value - DL.randomVVariation) * 0.25f; // Utilizado ao final
                            } else {
                                child.transform.localPosition = new Vector3(
                                    child.transform.localPosition.x,
                                    DL.height,
                                    child.transform.localPosition.z
                                    );
                                // posX is added only when there is no vertical variation.
                                child.transform.localPosition = new Vector3(child.transform.localPosition.x + DL.posX, child.transform.localPosition.y, child.transform.localPosition.z); //Caso a altura de uma camada seja fixa e esta precise estar alinhada com outra camada
                            }

                            // Sets z to the value from above, or to 0 when there is no vertical
                            // variation.
                            child.transform.localPosition = new Vector3(
                                child.transform.localPosition.x,
                                child.transform.localPosition.y,
                                value
                                );
						
                            // Flip is decided per placement, with even odds, only for pictures
                            // marked randomHFlip.
                            var rHFlip = DL.layerPicture[i].randomHFlip && UnityEngine.Random.value >= 0.5f;
                            exSprite spr = default(exSprite);
                            // Stored width is used if set; otherwise it is measured from exSprite
                            // widths below.
                            var width = DL.layerPicture[i].width;
                            if (!child.GetComponent(typeof(MeshRenderer))) //Este elemento é um grupo de objetos?
                            {
                                if (!child.GetComponent("PictureGroupManager")) child.AddComponent("PictureGroupManager");
								
                                // Group case: every child with a MeshRenderer is activated, and
                                // PictureManager and GameObjectFlag are added only if
                                // PictureManager is missing, so reused pool objects do not get
                                // duplicates.
                                var components = child.GetComponentsInChildren(typeof(MeshRenderer));
                                foreach (Component c in components) {
                                    c.gameObject.SetActive(true);
                                    if (!c.gameObject.GetComponent("PictureManager")) {
                                        c.gameObject.AddComponent("PictureManager");
                                        c.gameObject.AddComponent("GameObjectFlag");
                                    }
                                    // Negating child z keeps layering order correct after the 180
                                    // degree rotation applied below.
                                    if (rHFlip) {
                                        c.gameObject.transform.localPosition = new Vector3(
                                            c.gameObject.transform.localPosition.x,
                                            c.gameObject.transform.localPosition.y,
                                            (c.gameObject.transform.localPosition.z * -1)
                                            ); //Necessário inverter o lado positivo de Z para proporcionar o mesmo efeito no Flip na componentização
                                    }
                                    if (DL.layerPicture[i].width == 0) {
                                        spr = (exSprite)c.gameObject.GetComponent(typeof(exSprite));
                                        if (!spr) continue;
                                        var newWidth = c.gameObject.transform.localPosition.x + spr.width;
                                        if (newWidth > width) width = newWidth;
                                    }
                                }
                            } else //Este elemento é um objeto simples?
                            {
                                if (!child.GetComponent("GameObjectFlagRoot")) child.AddComponent("GameObjectFlagRoot");
                                child.SetActive(true);
                                if (DL.layerPicture[i].width == 0) {
                                    spr = (exSprite)child.gameObject.GetComponent(typeof(exSprite));
                                    if (rHFlip) {
                                        child.gameObject.transform.localPosition = new Vector3(
                                            child.gameObject.transform.localPosition.x,
                                            child.gameObject.transform.localPosition.y,
                                            (child.gameObject.transform.localPosition.z * -1)
                                            ); //Necessário inverter o lado positivo de Z para proporcionar o mesmo efeito no Flip na componentização
                                    }
                                    // For a single object the width is its offset from the slot
                                    // start (the horizontal jitter) plus its sprite width.
                                    if (spr) width = child.gameObject.transform.localPosition.x - (originX + DL.nextStep) + spr.width;
                                }
                            }
                            child.transform.localPosition = FTool.Vector3ToInt(child.transform.localPosition);
						
						
                            //Indica como já utilizado
                            if (DL.layerPicture[i].unique) DL.layerPicture[i].available = false;
						
                            //Define Width caso já não tenha
                            if (DL.layerPicture[i].width == 0) DL.layerPicture[i].width = width;
						
                            //Rotaciona Pattern caso seja necessario o Flip
                            if (rHFlip) {
                                // Turning about Y mirrors the picture; shifting by width keeps it
                                // over the same span as unflipped.
                                child.transform.Rotate(Vector3.up, 180);
                                child.transform.localPosition = new Vector3(
                                    child.transform.localPosition.x + width,
                                    child.transform.localPosition.y,
                                    child.transform.localPosition.z);
                            }

					
						
                            // Distance to the next slot is the picture's width plus its
                            // rightMargin.
                            value = width + DL.layerPicture[i].rightMargin; //Usado para calcular nextStep
                        }
                        //Inicio do loop user para caso chegue ao máximo e a imagem sorteada não seja encontrada
                        if (i == DL.layerPicture.Length - 1 && rChoose > 0) {
                            // Wrap-around as in the pattern search: the upper bound becomes
                            // rChoose and the search restarts at index 0.
                            searchEnd = rChoose;
                            rChoose = 0;
                            i = -1;
                        }

                    }

					
                    //Calcula o próximo passo----
                    if (value == 0) value = DL.defaultStep; //Caso nenhuma imagem seja aceita por algum motivo, o padrão é usado
				
                    // When this step crosses Screen.width, stepOffset takes the new nextStep,
                    // which shifts count so later generation tracks scrolling rather than the
                    // screen fill; e.g. with width 1280 and steps of 400, the step from 1200 sets
                    // stepOffset to 1600.
                    if (DL.nextStep < Screen.width && !(DL.nextStep + value < Screen.width)) DL.stepOffset = (int)(DL.nextStep + value); //Ajusta largura da tela para inserção de objetos
                    // nextStep is kept whole by the int cast.
                    DL.nextStep = (int)(DL.nextStep + value);
                }
                // Reports when the 1000-pass cap ended the fill.
                if (g >= 1000) Debug.Log("Infinite Loop Detected");
				
            } else //Fim de fase
            {
                if (isDebug) Debug.Log("endLevel-----------------endLevel");
                // Transition: the layer's first final picture, then the first picture of level 0's
                // layer, then level 0's final picture for the next level, each starting where the
                // previous one ended.
                var height = displayLayerPicture(DL.finalLayerPicture[0], DL, originX + DL.nextStep);
                height += displayLayerPicture(this.gameLevels[0].decorLayer.layerPicture[0], DL, originX + DL.nextStep + height);
                height += displayLayerPicture(this.gameLevels[0].decorLayer.finalLayerPicture[(int)nextGameLevel], DL, originX + DL.nextStep + height);
                // displayLayerPicture returns widths, so this sum is the horizontal space used by
                // the three pictures.
                DL.nextStep = (int)(DL.nextStep + height);
                // The next level's layer takes over this node and its step counters, so decor
                // continues without a gap.
                this.gameLevels[(int)nextGameLevel].decorLayer.node = this.gameLevels[(int)currentGameLevel].decorLayer.node;
                gameLevels[(int)nextGameLevel].decorLayer.stepOffset = DL.stepOffset;
                gameLevels[(int)nextGameLevel].decorLayer.nextStep = DL.nextStep;
                currentGameLevel = nextGameLevel;
                // A zero startTime makes levelGenerator clear endLevel and lets the next
                // generation on this layer restart the timer.
                this.gameLevels[(int)currentGameLevel].startTime = 0;
            }
        }
    }
	
	/// <summary>
	/// Places a new instance (not taken from a pool) of the picture at atPos on the layer and
	/// returns its width, so calls can be chained.
	/// </summary>
	public virtual float displayLayerPicture(LayerPicture LP, DecorLayer DL, float atPos) {
        var child = (GameObject)Instantiate(LP.picture);
        child.transform.parent = DL.node.transform;
        var spr = default(exSprite);
        var width = LP.width;
        child.transform.localPosition = new Vector3(atPos, child.transform.localPosition.y, child.transform.localPosition.z);
        // Layer height and posX are added to the prefab's own offsets, and z is forced to 0.
        child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y + DL.height, child.transform.localPosition.z);
        child.transform.localPosition = new Vector3(child.transform.localPosition.x + DL.posX, child.transform.localPosition.y, child.transform.localPosition.z); //Caso a altura de uma camada seja fixa e esta precise estar alinhada com outra camada
        child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, 0);
        // Width is measured as in displayDecor: furthest child right edge for groups, offset plus
        // sprite width for single objects.
        if (!child.GetComponent(typeof(MeshRenderer))) //Este elemento é um grupo de objetos?
        {
            if (!child.GetComponent("PictureGroupManager")) child.AddComponent("PictureGroupManager");
					
            var components = child.GetComponentsInChildren(typeof(MeshRenderer));
            foreach (Component mr in components) {
                if (!mr.gameObject.GetComponent("PictureManager")) {
                    mr.gameObject.AddComponent("PictureManager");
                    mr.gameObject.AddComponent("GameObjectFlag");
                }
						
                if (LP.width == 0) {
                    spr = (exSprite)mr.gameObject.GetComponent(typeof(exSprite));
                    if (!spr) continue;
                    var newWidth = mr.gameObject.transform.localPosition.x + spr.width;
                    if (newWidth > width) width = newWidth;
                }
            }
        } else //Este elemento é um objeto simples?
        {
            child.AddComponent("GameObjectFlagRoot");
            if (LP.width == 0) {
                spr = (exSprite)child.gameObject.GetComponent(typeof(exSprite));
                // A single object with no stored width and no exSprite takes up no space.
                if (!spr) return 0;
                width = child.gameObject.transform.localPosition.x - atPos + spr.width;
            }
        }
        child.transform.localPosition = FTool.Vector3ToInt(child.transform.localPosition);
					
        //Define Width caso já não tenha
        if (LP.width == 0) LP.width = width;
		
        // Width is also cached into LP when it was zero.
        return width;
    }
	public virtual void decorToBlack() { }
	
	

	//----------------
	// SYSTEM
	//----------------
	public virtual void crateToBlack() {
		// Destroys every MeshRenderer object under levelNode, as the init path of
		// gamePatternGenerator does.
		var objects = levelNode.GetComponentsInChildren(typeof(MeshRenderer));
		foreach(MeshRenderer go in objects)
			Destroy(go.gameObject);
	}



    /// <summary>
    /// Any call clears needGenerate.
    /// </summary>
    public virtual void OnApplicationFocus() {
        if (this.needGenerate) this.needGenerate = false;
    }
	
	/// <summary>
	/// Builds, for each decor layer picture, poolMaxSize inactive instances under LayerPool;
	/// displayDecor only takes pictures from these pools.
	/// </summary>
	public virtual void generateLayerPicturePool() {
        if (this.isDebug) Debug.Log("generateLayerPicturePool");
        int i;
        int j;
        int slot;
        for (i=0; i < this.decors.Length; i++) {
            for (j=0; j < this.decors[i].layerPicture.Length; j++) {
                // Replaces any earlier pool array; instances from a previous call are not
                // destroyed here.
                this.decors[i].layerPicture[j].pool = new GameObject[this.decors[i].layerPicture[j].poolMaxSize];
                for (slot = 0; slot < this.decors[i].layerPicture[j].poolMaxSize; slot++) {
                    var newObject = (GameObject)Instantiate(this.decors[i].layerPicture[j].picture);
                    newObject.SetActive(false);
                    this.decors[i].layerPicture[j].pool[slot] = newObject;
                    newObject.transform.parent = this.layerPool.transform;
                }
            }
        }
	}
	public virtual void selectLayerPicture() {
	}

    /// <summary>
    /// Builds the same pools for each game level's decor layer pictures and for its final pictures.
    /// </summary>
    public virtual void generateGameLevelsPool() {
        int i;
        int j;
        int k;
        int slot;
        for (k=0; k < this.gameLevels.Length; k++) {
            for (j=0; j < gameLevels[k].decorLayer.layerPicture.Length; j++) {
                this.gameLevels[k].decorLayer.layerPicture[j].pool = new GameObject[this.gameLevels[k].decorLayer.layerPicture[j].poolMaxSize];
                for (slot = 0; slot < this.gameLevels[k].decorLayer.layerPicture[j].poolMaxSize; slot++) {
                    var newObject = (GameObject)Instantiate(this.gameLevels[k].decorLayer.layerPicture[j].picture);
                    newObject.SetActive(false);
                    this.gameLevels[k].decorLayer.layerPicture[j].pool[slot] = newObject;
                    newObject.transform.parent = this.layerPool.transform;
                }
            }
			
            for (i=0; i < this.gameLevels[k].decorLayer.finalLayerPicture.Length; i++) {
                this.gameLevels[k].decorLayer.finalLayerPicture[i].pool = new GameObject[this.gameLevels[k].decorLayer.finalLayerPicture[i].poolMaxSize];
                for (slot = 0; slot < this.gameLevels[k].decorLayer.finalLayerPicture[i].poolMaxSize; slot++) {
                    // Final pictures with no prefab leave their pool slots null.
                    if (gameLevels[k].decorLayer.finalLayerPicture[i].picture != null) {
                        var newObject = (GameObject)Instantiate(this.gameLevels[k].decorLayer.finalLayerPicture[i].picture);
                        newObject.SetActive(false);
                        this.gameLevels[k].decorLayer.finalLayerPicture[i].pool[slot] = newObject;
                        newObject.transform.parent = this.layerPool.transform;
                    } else if (isDebug) Debug.Log("pictrue is null->" + this.gameLevels[k].decorLayer.finalLayerPicture[i].picture);
                }
            }
        }
	}
    public virtual void Main () {
	
	}
}
