/*
 * Keeps a single sound-effect player alive across scene loads, caches one AudioClip per named
 * effect and plays them on request. Awake uses a static flag so the first instance survives scene
 * changes and later copies destroy themselves. Start takes the AudioSource on the same GameObject
 * and fills the clip dictionary from Resources. PlaySoundEffect then looks up the requested enum
 * value and plays its clip with PlayOneShot. The dictionary is null until Start has run, so a
 * PlaySoundEffect call before then throws a NullReferenceException rather than staying silent.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundEffectManager : MonoBehaviour {
	/// <summary>
	/// Enum values are numbered in declaration order from 0. Inserting a value in the middle shifts
	/// every later number, so any stored or serialized integer for this enum would then select a
	/// different sound. A new effect needs both a value here and a matching Add in
	/// initializeSoundEffectClip; without the Add, PlaySoundEffect finds no key and plays nothing.
	/// </summary>
	public enum GameSoundEffect{
		/// <summary>
		/// none is 0 and therefore the default of any unset field of this enum type;
		/// PlaySoundEffect returns immediately for it, and it is never added to the dictionary.
		/// </summary>
		none,
		//all area
		allarea_page_flip,//チェック書き込み 
		allarea_item_get,//アイテム収集 

		# region item merge
		/// <summary>
		/// The five item-merge clips are loaded from the allarea folder, not from a folder of their
		/// own.
		/// </summary>
		itemmerge_msheet, // 合体音共通（書類系）
		itemmerge_bingo, // 合体音共通（ビンゴ本）
		itemmerge_can, // 合体音共通（フタ系）
		itemmerge_zippo, // 合体音共通（ZIPPO系）
		itemmerge_hammer, // 合体音共通（ハンマー・ノミ）
		#endregion item merge

		# region living
		living_cushion,
		living_medalset, //クマ・ウサギメダルをはめる
		living_shield_open,
		living_chest_locked, // チェスト_ドアが動かない
		living_chest_open, // チェスト_ドア開ける
		living_door_locked, // リビングドアに触り、ドアが動かない
		living_piano_locked, // ピアノに触り、ふたが動かない状態
		living_shovel, // 暖炉に触り、スコップを取る
		/// <summary>
		/// Only the start sound is a single value; the electric sounds that follow it are the
		/// separate living_tv_gimmick_claer_a/b/c values, so a caller plays them as separate calls.
		/// </summary>
		living_tv_gimmick_start, // デジタルデータを差し込む音＋ボタンクリック音（演出開始）→テレビ内部のビリビリ音（ワイヤーcして演出クリア）
		living_fireplace_a,
		living_fireplace_b,
		living_safe_open,
		/// <summary>
		/// The claer_a, claer_b and claer_c values load the files living_tv_electric_a, _b and _c;
		/// the file names do not follow the enum names.
		/// </summary>
		living_tv_gimmick_claer_a,
		living_tv_gimmick_claer_b,
		living_tv_gimmick_claer_c,
		living_tv_gimmick_dial,
		/// <summary>
		/// Loaded from the file living_pour, not a file named after trophy or water.
		/// </summary>
		living_trophy_water,
		living_piano_open,
		living_piano_button,
		living_piano_play,
		/// <summary>
		/// Loaded from the file living_buzzer, without the doorlock part of the name.
		/// </summary>
		living_doorlock_buzzer,
		living_doorlock_open,
		living_door_open,
		#endregion living

		//KITCHEN
		kitchen_cupboard,
		kitchen_drawer,
		kitchen_fridge_open,
		kitchen_faucet,
		kitchen_stove_button,
		kitchen_stove_clear,
		kitchen_stove_open, // stove open
		kitchen_door_hallway_locked,
		kitchen_fridge_locked,
		kitchen_cupboard_locked,
		kitchen_toaster_set, // slot in
		kitchen_toaster_button, // toaster1
		kitchen_toaster_pop, // toaster2
		/// <summary>
		/// Loaded from the file kitchen_wcupboard_set even though the value ends in key.
		/// </summary>
		kitchen_wcupboard_key, //KEY SET
		kitchen_coffeemill_open, //The Coffee mill unlocked sound
		kitchen_coffeemill_set, //The hinge is sunk in
		kitchen_coffeemill_turn, //Turn the hinge of the Coffee mill
		kitchen_box_locked, //The box is touched but does not move
		kitchen_box_open,//Opening the box
		kitchen_box_button, //box1
		kitchen_box_clear, //box clear bloom
		kitchen_box_glow, //The blooming has completely finished
		kitchen_door_hallway,
		/// <summary>
		/// Loaded from the file kitchen_set_handle, with the words in the other order.
		/// </summary>
		kitchen_handle_set, // SET DOOR

		//corridor1f
		corridor1f_wipe_mirror, // corridor1f_mirror
		corridor1f_door_warehouse, // corridor1f_door
		corridor1f_stairs, // corridor1f_stairs
		corridor1f_saw, // corridor1f_saw
		corridor1f_phone_start,
		corridor1f_phone_push,
		corridor1f_phone_clear,
		corridor1f_phone_open,
		corridor1f_fbox_start,
		corridor1f_fbox_switch,
		corridor1f_fbox_clear,
		corridor1f_fbox_siren,
		corridor1f_fbox_open,

		//STORAGE
		storage_bell_a,
		storage_bell_b, // storage_bell_b
		storage_bell_c,
		storage_bell_d,
		storage_stepladder_a,
		storage_stepladder_b,
		storage_vent_a, // storage_vent
		storage_vent_b, // storage_vent

		//upstairs
		upstairs_hammer_a, // upstairs_hammer
		upstairs_hammer_b, // upstairs_hammer
		upstairs_box_button, // upstairs_box_button
		upstairs_box_clear,
		upstairs_box_bloom, // upstairs_box_bloom
		upstairs_spray, // upstairs_spray
		upstairs_clock_button,
		upstairs_clock_clear,
		upstairs_clock_open,
		upstairs_bear_button,
		upstairs_bear,

		//studyroom
		studyroom_peeping, // studyroom_peeping
		studyroom_film_run, // studyroom_film__run
		studyroom_film_splatter, // studyroom_film_splatter
		studyroom_lever_button, // studyroom_lever_button
		studyroom_lever_clear, // studyroom_lever_clear
		studyroom_xray, // studyroom_xray
		/// <summary>
		/// The value is spelled enverope, but its clip is the file studyroom_envelope.
		/// </summary>
		studyroom_enverope, // studyroom_envelope
		studyroom_book_button, // studyroom_book_button
		studyroom_book_clear, // studyroom_book_clear
		studyroom_doll_eyeset, // studyroom_doll_eyeset
		/// <summary>
		/// Loaded from the file studyroom_doll_eyeset_scream.
		/// </summary>
		studyroom_doll_scream, // studyroom_doll_eyeset_scream
		studyroom_side_locked, // studyroom_side_locked
		studyroom_side_burn, // studyroom_side_burn

		//kidsroom
		kidsroom_diary_button, //診断ボタン選択し、診断のボタンが光る音
		kidsroom_diary_clear, //診断結果がでたときの音
		kidsroom_diary_open, //ダイアリードア開く音
		kidsroom_closet_open, //クローゼットを開く
		kidsroom_jewelrybox_locked,
		kidsroom_jewelrybox_open,
		kidsroom_drawer_locked,
		kidsroom_set_butterfly, // setする音
		kidsroom_stand, //ケモノぬいぐるみがスタンディング
		kidsroom_monkey_set_a, // monkey set
		kidsroom_monkey_set_b, // monkey set
		kidsroom_monkey_set_c, // monkey set

		//UI Sound SE
		ui_item_select, //アイテム出現時の音
		ui_item_detail, //アイテム詳細を表示するときの音
		/// <summary>
		/// Loaded from the file ui_btntap, a shortened name.
		/// </summary>
		ui_button_tap, //ボタンをタップ時の基本音
		ui_cancel,
		ui_glass_smash,

	}

	/// <summary>
	/// AudioSource taken from this same GameObject in Start. If the GameObject has no AudioSource,
	/// this stays null and every PlaySoundEffect call for a cached effect throws at PlayOneShot.
	/// </summary>
	AudioSource _audio;
	/// <summary>
	/// Cache from effect to clip, created and filled once in Start. It lives as long as the
	/// persistent GameObject, so clips are not reloaded on scene changes.
	/// </summary>
	Dictionary<GameSoundEffect, AudioClip> soundEffectClip;
	/// <summary>
	/// Static, so it is shared by every instance and by every scene. Only the first Awake sets it,
	/// and nothing in this class clears it, so it stays true for the rest of the run.
	/// </summary>
	static bool _created = false;
	// Use this for initialization
	void Awake () {
		// The first instance to wake takes the flag. A copy of this object placed in a later
		// scene, or in a reloaded scene, finds the flag already set and takes the else branch.
		if (!_created) {
			// Moves this GameObject out of the scene so that loading another scene does not
			// destroy it, its AudioSource or its clip cache.
			DontDestroyOnLoad (this.gameObject);
			_created = true;
		} else {
			// Removes the extra copy so that only one AudioSource plays these effects and only one
			// clip cache exists. Unity carries out Destroy at the end of the current frame, not at
			// once.
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Runs after Awake and before this object's first Update. Loading here means the dictionary is
	/// ready only from this point on; callers must wait until then.
	/// </summary>
	void Start () {
		// GetComponent looks only on this GameObject, not on its children or parents.
		_audio = this.gameObject.GetComponent<AudioSource>();
		soundEffectClip = new Dictionary<GameSoundEffect, AudioClip>();

		// Loads every clip at once, so the cost of reading the assets is paid a single time at
		// startup instead of at each play.
		initializeSoundEffectClip ();
	}
	
	/// <summary>
	/// Game SEを再生します.
	/// </summary>
	/// <param name="gameSoundEffect">Game SE.</param>
	public void PlaySoundEffect(GameSoundEffect gameSoundEffect){
		// 入っていない場合はリターン
		if (gameSoundEffect == GameSoundEffect.none) {
			// none has no entry in the cache, and returning here skips the dictionary lookup
			// entirely.
			return;
		}
		// キャッシュに存在したら
		if (soundEffectClip.ContainsKey (gameSoundEffect)) {
			// サウンドを再生
			this._audio.PlayOneShot(soundEffectClip[gameSoundEffect]);
		}
	}

	/// <summary>
	/// サウンド素材を全て読み込みます.
	/// </summary>
	void initializeSoundEffectClip(){
		// Each Add inserts one key; a second Add of the same key would throw ArgumentException and
		// stop Start before the remaining clips load. Resources.Load returns null when no asset
		// matches the path, and that null is still stored, so ContainsKey in PlaySoundEffect would
		// pass for it. The file here is allarea_pageflip, while the enum name is
		// allarea_page_flip.
		soundEffectClip.Add (GameSoundEffect.allarea_page_flip, Resources.Load<AudioClip> ("SoundEffects/allarea/allarea_pageflip"));
		soundEffectClip.Add (GameSoundEffect.allarea_item_get, Resources.Load<AudioClip> ("SoundEffects/allarea/allarea_item_get"));

		// Paths are relative to a Resources folder and carry no file extension, as Resources.Load
		// requires.
		soundEffectClip.Add (GameSoundEffect.itemmerge_msheet, Resources.Load<AudioClip> ("SoundEffects/allarea/itemmerge_msheet"));
		soundEffectClip.Add (GameSoundEffect.itemmerge_bingo, Resources.Load<AudioClip> ("SoundEffects/allarea/itemmerge_bingo"));
		soundEffectClip.Add (GameSoundEffect.itemmerge_can, Resources.Load<AudioClip> ("SoundEffects/allarea/itemmerge_can"));
		soundEffectClip.Add (GameSoundEffect.itemmerge_zippo, Resources.Load<AudioClip> ("SoundEffects/allarea/itemmerge_zippo"));
		soundEffectClip.Add (GameSoundEffect.itemmerge_hammer, Resources.Load<AudioClip> ("SoundEffects/allarea/itemmerge_hammer"));

		//living
		soundEffectClip.Add (GameSoundEffect.living_cushion, Resources.Load<AudioClip> ("SoundEffects/living/living_cushion"));
		soundEffectClip.Add (GameSoundEffect.living_medalset, Resources.Load<AudioClip> ("SoundEffects/living/living_medalset"));
		soundEffectClip.Add (GameSoundEffect.living_shield_open, Resources.Load<AudioClip> ("SoundEffects/living/living_shield_open"));
		soundEffectClip.Add (GameSoundEffect.living_chest_locked, Resources.Load<AudioClip> ("SoundEffects/living/living_chest_locked"));
		soundEffectClip.Add (GameSoundEffect.living_chest_open, Resources.Load<AudioClip> ("SoundEffects/living/living_chest_open"));
		soundEffectClip.Add (GameSoundEffect.living_door_locked, Resources.Load<AudioClip> ("SoundEffects/living/living_door_locked"));
		soundEffectClip.Add (GameSoundEffect.living_piano_locked, Resources.Load<AudioClip> ("SoundEffects/living/living_piano_locked"));
		soundEffectClip.Add (GameSoundEffect.living_shovel, Resources.Load<AudioClip> ("SoundEffects/living/living_shovel"));
		// The path uses the file name living_tv_gimmic_start, which does not match the spelling of
		// the enum value.
		soundEffectClip.Add (GameSoundEffect.living_tv_gimmick_start, Resources.Load<AudioClip> ("SoundEffects/living/living_tv_gimmic_start"));
		soundEffectClip.Add (GameSoundEffect.living_fireplace_a, Resources.Load<AudioClip> ("SoundEffects/living/living_fireplace_a"));
		soundEffectClip.Add (GameSoundEffect.living_fireplace_b, Resources.Load<AudioClip> ("SoundEffects/living/living_fireplace_b"));
		soundEffectClip.Add (GameSoundEffect.living_safe_open, Resources.Load<AudioClip> ("SoundEffects/living/living_safe_open"));
		soundEffectClip.Add (GameSoundEffect.living_tv_gimmick_claer_a, Resources.Load<AudioClip> ("SoundEffects/living/living_tv_electric_a"));
		soundEffectClip.Add (GameSoundEffect.living_tv_gimmick_claer_b, Resources.Load<AudioClip> ("SoundEffects/living/living_tv_electric_b"));
		soundEffectClip.Add (GameSoundEffect.living_tv_gimmick_claer_c, Resources.Load<AudioClip> ("SoundEffects/living/living_tv_electric_c"));
		soundEffectClip.Add (GameSoundEffect.living_tv_gimmick_dial, Resources.Load<AudioClip> ("SoundEffects/living/living_tv_dial"));
		// Example of a name mismatch: PlaySoundEffect(GameSoundEffect.living_trophy_water) plays
		// the clip loaded from SoundEffects/living/living_pour.
		soundEffectClip.Add (GameSoundEffect.living_trophy_water, Resources.Load<AudioClip> ("SoundEffects/living/living_pour"));
		soundEffectClip.Add (GameSoundEffect.living_piano_open, Resources.Load<AudioClip> ("SoundEffects/living/living_piano_open"));
		soundEffectClip.Add (GameSoundEffect.living_piano_button, Resources.Load<AudioClip> ("SoundEffects/living/living_piano_button"));
		soundEffectClip.Add (GameSoundEffect.living_piano_play, Resources.Load<AudioClip> ("SoundEffects/living/living_piano_play"));
		soundEffectClip.Add (GameSoundEffect.living_doorlock_buzzer, Resources.Load<AudioClip> ("SoundEffects/living/living_buzzer"));
		soundEffectClip.Add (GameSoundEffect.living_doorlock_open, Resources.Load<AudioClip> ("SoundEffects/living/living_doorlock_open"));
		soundEffectClip.Add (GameSoundEffect.living_door_open, Resources.Load<AudioClip> ("SoundEffects/living/living_door_open"));

		//kitchen 
		soundEffectClip.Add (GameSoundEffect.kitchen_faucet, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_faucet"));
		soundEffectClip.Add(GameSoundEffect.kitchen_drawer, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_drawer"));
		// kitchen_cupboard loads the file kitchen_cupboard_open, while the locked variant below
		// loads kitchen_cupboard_locked.
		soundEffectClip.Add(GameSoundEffect.kitchen_cupboard, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_cupboard_open"));
		soundEffectClip.Add(GameSoundEffect.kitchen_fridge_open, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_fridge_open"));
		soundEffectClip.Add(GameSoundEffect.kitchen_stove_button, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_stove_button"));
		soundEffectClip.Add(GameSoundEffect.kitchen_stove_clear, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_stove_clear"));
		soundEffectClip.Add(GameSoundEffect.kitchen_stove_open, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_stove_open"));
		// kitchen_door_hallway_locked loads the file kitchen_door_locked; the hallway part appears
		// only in the unlocked kitchen_door_hallway file further down.
		soundEffectClip.Add(GameSoundEffect.kitchen_door_hallway_locked, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_door_locked"));	
		soundEffectClip.Add(GameSoundEffect.kitchen_fridge_locked, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_fridge_locked"));
		soundEffectClip.Add(GameSoundEffect.kitchen_cupboard_locked, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_cupboard_locked"));
		soundEffectClip.Add(GameSoundEffect.kitchen_toaster_set, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_toaster_set"));
		soundEffectClip.Add(GameSoundEffect.kitchen_toaster_button, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_toaster_button"));
		soundEffectClip.Add(GameSoundEffect.kitchen_toaster_pop, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_toaster_pop"));
		soundEffectClip.Add(GameSoundEffect.kitchen_wcupboard_key, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_wcupboard_set"));
		soundEffectClip.Add(GameSoundEffect.kitchen_coffeemill_open, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_coffeemill_open"));
		soundEffectClip.Add(GameSoundEffect.kitchen_coffeemill_set, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_coffeemill_set"));
		soundEffectClip.Add(GameSoundEffect.kitchen_coffeemill_turn, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_coffeemill_turn"));
		soundEffectClip.Add(GameSoundEffect.kitchen_box_button, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_box_button"));
		soundEffectClip.Add(GameSoundEffect.kitchen_box_locked, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_box_locked"));
		soundEffectClip.Add(GameSoundEffect.kitchen_box_clear, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_box_clear"));
		soundEffectClip.Add(GameSoundEffect.kitchen_box_open, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_box_open"));
		soundEffectClip.Add(GameSoundEffect.kitchen_box_glow, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_box_glow"));
		soundEffectClip.Add(GameSoundEffect.kitchen_door_hallway, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_door_hallway"));
		soundEffectClip.Add(GameSoundEffect.kitchen_handle_set, Resources.Load<AudioClip> ("SoundEffects/kitchen/kitchen_set_handle"));

		//corridor1f
		soundEffectClip.Add(GameSoundEffect.corridor1f_door_warehouse, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_door_warehouse"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_wipe_mirror, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_wipe_mirror"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_stairs, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_stairs"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_saw, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_saw"));
		// The phone sounds follow the start, push, clear, open naming pattern, and the fbox sounds
		// below follow start, switch, clear, siren, open.
		soundEffectClip.Add(GameSoundEffect.corridor1f_phone_start , Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_phone_start"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_phone_push , Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_phone_push"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_phone_clear , Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_phone_clear"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_phone_open , Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_phone_open"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_fbox_start, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_fbox_start"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_fbox_switch, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_fbox_switch"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_fbox_clear, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_fbox_clear"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_fbox_siren, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_fbox_siren"));
		soundEffectClip.Add(GameSoundEffect.corridor1f_fbox_open, Resources.Load<AudioClip> ("SoundEffects/corridor1f/corridor1f_fbox_open"));

		//storage
		soundEffectClip.Add(GameSoundEffect.storage_bell_a, Resources.Load<AudioClip> ("SoundEffects/storage/storage_bell_a"));
		soundEffectClip.Add(GameSoundEffect.storage_bell_b, Resources.Load<AudioClip> ("SoundEffects/storage/storage_bell_b"));
		soundEffectClip.Add(GameSoundEffect.storage_bell_c, Resources.Load<AudioClip> ("SoundEffects/storage/storage_bell_c"));
		soundEffectClip.Add(GameSoundEffect.storage_bell_d, Resources.Load<AudioClip> ("SoundEffects/storage/storage_bell_d"));
		soundEffectClip.Add(GameSoundEffect.storage_stepladder_a, Resources.Load<AudioClip> ("SoundEffects/storage/storage_stepladder_a"));
		soundEffectClip.Add(GameSoundEffect.storage_stepladder_b, Resources.Load<AudioClip> ("SoundEffects/storage/storage_stepladder_b"));
		soundEffectClip.Add(GameSoundEffect.storage_vent_a, Resources.Load<AudioClip> ("SoundEffects/storage/storage_vent_a"));
		soundEffectClip.Add(GameSoundEffect.storage_vent_b, Resources.Load<AudioClip> ("SoundEffects/storage/storage_vent_b"));

		//upstairs
		soundEffectClip.Add(GameSoundEffect.upstairs_hammer_a , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_hammer_a"));
		soundEffectClip.Add(GameSoundEffect.upstairs_hammer_b , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_hammer_b"));
		soundEffectClip.Add(GameSoundEffect.upstairs_box_button , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_box_button"));
		soundEffectClip.Add(GameSoundEffect.upstairs_box_clear , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_box_clear"));
		soundEffectClip.Add(GameSoundEffect.upstairs_box_bloom , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_box_bloom"));
		soundEffectClip.Add(GameSoundEffect.upstairs_spray , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_spray"));
		soundEffectClip.Add(GameSoundEffect.upstairs_clock_button , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_clock_button"));
		soundEffectClip.Add(GameSoundEffect.upstairs_clock_clear , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_clock_clear"));
		soundEffectClip.Add(GameSoundEffect.upstairs_clock_open , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_clock_open"));
		soundEffectClip.Add(GameSoundEffect.upstairs_bear_button , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_bear_button"));
		soundEffectClip.Add(GameSoundEffect.upstairs_bear , Resources.Load<AudioClip> ("SoundEffects/upstairs/upstairs_bear"));

		//studyroom
		soundEffectClip.Add(GameSoundEffect.studyroom_peeping , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_peeping"));
		soundEffectClip.Add(GameSoundEffect.studyroom_film_run , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_film_run"));
		soundEffectClip.Add(GameSoundEffect.studyroom_film_splatter , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_film_splatter"));
		soundEffectClip.Add(GameSoundEffect.studyroom_lever_button , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_lever_button"));
		soundEffectClip.Add(GameSoundEffect.studyroom_lever_clear , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_lever_clear"));
		soundEffectClip.Add(GameSoundEffect.studyroom_xray , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_xray"));
		soundEffectClip.Add(GameSoundEffect.studyroom_enverope , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_envelope"));
		soundEffectClip.Add(GameSoundEffect.studyroom_book_button , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_book_button"));
		soundEffectClip.Add(GameSoundEffect.studyroom_book_clear , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_book_clear"));
		soundEffectClip.Add(GameSoundEffect.studyroom_doll_eyeset , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_doll_eyeset"));
		// The scream uses the eyeset file name with _scream appended, so it is a separate asset
		// from studyroom_doll_eyeset above.
		soundEffectClip.Add(GameSoundEffect.studyroom_doll_scream , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_doll_eyeset_scream"));
		soundEffectClip.Add(GameSoundEffect.studyroom_side_locked , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_side_locked"));
		soundEffectClip.Add(GameSoundEffect.studyroom_side_burn , Resources.Load<AudioClip> ("SoundEffects/studyroom/studyroom_side_burn"));

		//kidsroom
		soundEffectClip.Add(GameSoundEffect.kidsroom_diary_button, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_diary_button"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_diary_clear, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_diary_clear"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_diary_open, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_diary_open"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_closet_open, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_closet_open"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_jewelrybox_locked, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_jewelrybox_locked"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_jewelrybox_open, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_jewelrybox_open"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_drawer_locked, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_drawer_locked"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_set_butterfly, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_set_butterfly"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_stand, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_stand"));
		// The three monkey_set values each have their own file, so callers choose the variant by
		// passing _a, _b or _c.
		soundEffectClip.Add(GameSoundEffect.kidsroom_monkey_set_a, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_monkey_set_a"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_monkey_set_b, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_monkey_set_b"));
		soundEffectClip.Add(GameSoundEffect.kidsroom_monkey_set_c, Resources.Load<AudioClip> ("SoundEffects/kidsroom/kidsroom_monkey_set_c"));

		//UI SE
		soundEffectClip.Add(GameSoundEffect.ui_item_select, Resources.Load<AudioClip> ("SoundEffects/ui/ui_item_select"));
		soundEffectClip.Add(GameSoundEffect.ui_item_detail, Resources.Load<AudioClip> ("SoundEffects/ui/ui_item_detail"));
		// ui_button_tap loads the file ui_btntap.
		soundEffectClip.Add(GameSoundEffect.ui_button_tap, Resources.Load<AudioClip> ("SoundEffects/ui/ui_btntap"));
		soundEffectClip.Add(GameSoundEffect.ui_cancel, Resources.Load<AudioClip> ("SoundEffects/ui/ui_cancel"));
		soundEffectClip.Add(GameSoundEffect.ui_glass_smash, Resources.Load<AudioClip> ("SoundEffects/ui/ui_glass_smash"));

	}
}
