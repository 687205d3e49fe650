using UnityEngine;
using PathologicalGames;


/// <summary>
/// Shell-by-shell reloader. Each reload adds one round, then tries to start another until that
/// fails or the player aborts. Set 2 clips open a reload from an empty gun; set 1 clips loop.
/// </summary>
public class vp_FPShotgunReloader : vp_FPWeaponReloader
{
	
	protected vp_FPWeaponShooter m_Shooter = null;
	
	public AnimationClip AnimationReloadFadeIn;
	public AnimationClip AnimationReloadFadeOut;
	public AnimationClip AnimationReload2;
	public AnimationClip AnimationReloadFadeIn2;
	public AnimationClip AnimationReloadFadeOut2;
	protected bool m_HaveReload1Anims = false;
	protected bool m_HaveReload2Anims = false;
	protected bool m_HaveInventory = false;
	protected bool m_AbortReload = false;
	protected bool m_FireWhenDoneReloading = false;
	protected bool m_ComingFromReload2 = false;
	
	protected vp_Timer.Handle m_AnimationTimer = new vp_Timer.Handle();
	protected vp_Timer.Handle m_ReloadSoundTimer = new vp_Timer.Handle();
	
	
	protected override void Start ()
	{
		base.Start ();
		// A set is used only when its intro, loop and outro clips are all assigned.
		if (AnimationReloadFadeIn != null && AnimationReload != null && AnimationReloadFadeOut != null)
			m_HaveReload1Anims = true;
		if (AnimationReloadFadeIn2 != null && AnimationReload2 != null && AnimationReloadFadeOut2 != null)
			m_HaveReload2Anims = true;
		
		m_Shooter = this.transform.GetComponent<vp_FPWeaponShooter>();
		
		// if we'll use a custom shell casing animation we need to set reload
		// duration in FPSPlayer.Reload to that of our animation
		if (m_HaveReload1Anims || m_HaveReload2Anims)
			ReloadDuration = 0.0f;
		
		// hook up this component to an inventory, if one can be found
		vp_SimpleInventory inventory = this.transform.root.GetComponentInChildren<vp_SimpleInventory>();
		// Runs only when an enabled vp_SimpleInventory exists under the same root.
		this.enabled = (inventory != null && inventory.enabled);
	}
	
	
	/// <summary>
	/// starts the reload animation(s)
	/// </summary>
	protected override void OnStart_Reload()
	{
		if (!m_Weapon.Wielded)
			return;
		// An empty gun with set 2 clips starts on the set 2 intro; otherwise set 1 is used.
		if (m_Player.CurrentWeaponAmmoCount.Get() == 0 && m_HaveReload2Anims)
		{
			// play pre reload animation
			// then fade into reload animation
			m_Weapon.WeaponModel.animation.Play(AnimationReloadFadeIn2.name);
			vp_Timer.In(AnimationReloadFadeIn2.length, delegate() {
				
				// The activity lasts one loop clip, and its end calls OnStop_Reload for the next
				// shell.
				m_Player.Reload.AutoDuration = AnimationReload2.length;
				m_Weapon.WeaponModel.animation.PlayQueued(AnimationReload2.name);
				
				PlayReloadSound(AnimationReload2);
				
			}, m_AnimationTimer);
		}
		else if (m_HaveReload1Anims)
		{
			// either use pre reload animation
			// or fade back to reload1 animation
			if (m_ComingFromReload2)
			{
				// Coming back from the set 2 outro, this crossfades straight into the loop and
				// skips the set 1 intro.
				m_Weapon.WeaponModel.animation.CrossFade(AnimationReload.name);
				PlayReloadSound(AnimationReload);
				m_ComingFromReload2 = false;
			}
			else if (!m_Weapon.WeaponModel.animation.IsPlaying(AnimationReload.name))
			{
				// The intro plays only when the loop is not already running, so repeated cycles do
				// not replay it.
				m_Weapon.WeaponModel.animation.Play(AnimationReloadFadeIn.name);
				vp_Timer.In(AnimationReloadFadeIn.length, delegate() {
					
					m_Player.Reload.AutoDuration = AnimationReload.length;
					m_Weapon.WeaponModel.animation.CrossFade(AnimationReload.name);
					PlayReloadSound(AnimationReload);
					
				}, m_AnimationTimer);
			}
		}
	}
	
	
	/// <summary>
	/// plays a reload sound, with different shell case
	/// sound count depending on the provided animation
	/// </summary>
	protected virtual void PlayReloadSound(AnimationClip anim)
	{
		if (!m_Weapon.Wielded)
			return;
		
		// always play 1 shell case sound
		m_Audio.PlayOneShot(SoundReload);
		
		// if we are playing the pre-reload animation, play the next
		// sound in relation to the end of said animation
		if (anim != AnimationReload2)
		{
			// The set 1 loop sound reschedules itself every clip length until m_ReloadSoundTimer
			// is cancelled. Set 2 plays it once.
			vp_Timer.In(anim.length, delegate() {
				PlayReloadSound(anim);
			}, m_ReloadSoundTimer);
		}
	}
	
	
	protected override void OnStop_Reload()
	{
		if (!m_Weapon.Wielded)
			return;
		
		// The weapon name serves as the ammo type. An empty name adds nothing.
		string ammoType = m_Player.CurrentWeaponName.Get();
		
		// add 1 ammo
		if (!string.IsNullOrEmpty(ammoType))
			m_Player.AddAmmo.Try(ammoType, 1);
		
		// save lots of early operations if we're playing the animation of adding the last 1 ammo
		if (m_Player.CurrentWeaponAmmoCount.Get() == 1 && m_HaveReload2Anims && m_Weapon.WeaponModel.animation.IsPlaying(AnimationReload2.name))
		{
			// The first shell into an empty gun plays the set 2 outro, and the loop then carries
			// on with set 1.
			m_Weapon.WeaponModel.animation.PlayQueued(AnimationReloadFadeOut2.name);
			
			vp_Timer.In(AnimationReloadFadeOut2.length, delegate() {

				// if user aborted loop, stop right there
				if (m_AbortReload)
				{
					DoAbortReload();
					return;
				}
				
				// Makes the next OnStart_Reload crossfade into the set 1 loop without its intro.
				m_ComingFromReload2 = true;
				if (m_Player.Reload.TryStart())
				{
					
					// try starting a new reload from anywere
					// in here
				}
				else if (m_HaveReload1Anims)
				{
					
					// stop loop, end on outro animation
					m_Weapon.WeaponModel.animation.PlayQueued(AnimationReloadFadeOut.name);
					m_ComingFromReload2 = false;
					
				}
				
			}, m_AnimationTimer);
		}
		else
		{
			// if user aborted loop, stop right there
			if (m_AbortReload)
			{
				// Abort is checked after the ammo is added, so the shell already loaded still
				// counts.
				DoAbortReload();
				return;
			}
			
			// When no new reload can start, the loop ends on the outro.
			if (m_Player.Reload.TryStart())
			{
				
				// try starting a new reload from anywhere
				// in here
			}
			else if (m_HaveReload1Anims)
			{
				// stop loop, end on outro animation
				m_Weapon.WeaponModel.animation.CrossFade(AnimationReloadFadeOut.name);
				
				// interrupt sound
				m_ReloadSoundTimer.Cancel();
			}
		}
	}
	
	
	/// <summary>
	/// Plays the outro, then fires if a shot was requested during the reload. Without set 1 clips,
	/// it fires at once.
	/// </summary>
	protected virtual void DoAbortReload()
	{
		if (!m_Weapon.Wielded)
			return;
		
		// interrupt sound
		m_ReloadSoundTimer.Cancel();
		
		// plays reload outtro animation
		if (m_HaveReload1Anims)
		{
			m_Weapon.WeaponModel.animation.CrossFade(AnimationReloadFadeOut.name);
			vp_Timer.In(AnimationReloadFadeOut.length, delegate() {
				
				// after finishing the outtro, try firing
				if (m_FireWhenDoneReloading && m_Player.Attack.TryStart())
				{
					m_Player.Attack.Start(0.1f);
				}
				
				// consequential reload operations are over
				// perform user input operations again
				m_AbortReload = false;
				m_FireWhenDoneReloading = false;
				
			}, null);
		}
		else
		{
			// without an outtro, fire at once and end the abort
			if (m_FireWhenDoneReloading && m_Player.Attack.TryStart())
				m_Player.Attack.Start(0.1f);
			m_AbortReload = false;
			m_FireWhenDoneReloading = false;
		}
	}
	
	
	/// <summary>
	/// override can fire nots if the reload animations are playing
	/// </summary>	
	protected virtual bool CanStart_Attack()
	{
		// don't allow weapon fire if any of the reload animations are playing (and we have animations)
		{
			// Firing is blocked while any clip of an assigned set is playing.
			if (m_HaveReload1Anims)
				if (m_Weapon.WeaponModel.animation.IsPlaying(AnimationReload.name)
				    || m_Weapon.WeaponModel.animation.IsPlaying(AnimationReloadFadeIn.name) ||
				    m_Weapon.WeaponModel.animation.IsPlaying(AnimationReloadFadeOut.name))
					return false;
			
			if (m_HaveReload2Anims)
				if (m_Weapon.WeaponModel.animation.IsPlaying(AnimationReload2.name)
				    || m_Weapon.WeaponModel.animation.IsPlaying(AnimationReloadFadeIn2.name) ||
				    m_Weapon.WeaponModel.animation.IsPlaying(AnimationReloadFadeOut2.name))
					return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// override can zoom nots if the reload animations are playing
	/// </summary>	
	protected virtual bool CanStart_Zoom()
	{
		// Zoom is blocked for the whole reload activity, not just while clips play.
		return !m_Player.Reload.Active;
	}
	
	
	/// <summary>
	/// overridden to set if desired weapon action is composite of reload -> action
	/// </summary>
	protected virtual void OnFailStart_Attack()
	{
		Debug.Log(Time.time);
		// A blocked shot asks the loop to stop after this shell and fire once the outro ends.
		if (!m_Weapon.Wielded)
			return;
		
		// if reload anims are playing, prevent user from
		// messing with animations by interrupting reload
		
		m_AbortReload = true;
		
		// compliment to composite of reload -> action
		m_FireWhenDoneReloading = true;
	}
	
	
	/// <summary>
	/// overridden to set if desired weapon action is composite of reload -> action
	/// </summary>
	protected virtual void OnFailStart_Zoom()
	{
		// A blocked zoom only asks the loop to stop; nothing fires afterwards.
		if (!m_Weapon.Wielded)
			return;
		// if reload animations are playing, prevent user from
		// messing with animations by interrupting reload
		
		m_AbortReload = true;
	}
	
	protected virtual void OnStop_SetWeapon()
	{
		// this fixes a bug where the shotgun outtro animation clip can appear at the start of another
		// gun's animation (if that gun is equipped from start and does not call any action on equip)
		// > reason:
		// if the shotgun is equipped after another weapon, it will
		// only set the idle clip (to avoid conflict with embedded animations)
		// but if this is the first gun wielded, it will play the idle anim
		
		AnimationClip prevClip = m_Weapon.WeaponModel.animation.clip;
		// The model must have a "firepump" state. The Animation indexer returns null for a missing
		// state, and .clip then throws.
		m_Weapon.WeaponModel.animation.clip = m_Weapon.WeaponModel.animation["firepump"].clip;
		if (m_Weapon.WeaponModel.animation.clip != null)
		{
			// Rewind, play, sample and stop pose the model at the first frame of firepump and
			// leave nothing playing.
			m_Weapon.WeaponModel.animation.Rewind();
			m_Weapon.WeaponModel.animation.Play();
			m_Weapon.WeaponModel.animation.Sample();
			m_Weapon.WeaponModel.animation.Stop();
		}
		// Restores the default clip so the next wield plays what it played before.
		m_Weapon.WeaponModel.animation.clip = prevClip; // actually keep the last animation (if any) that was played
		
		
	}
}
