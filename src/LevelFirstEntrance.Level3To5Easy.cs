/*
 * Scripts the enemy waves of levels 3, 4 (normal and easy) and 5 (easy) as iterator methods that
 * poll by yielding the shared _waitForSeconds until _waveCounter differs from _currentWave. When
 * it does, a method makes that wave's fixed batch of SpawnEnemySpirit calls, copies _waveCounter
 * into _currentWave to re-arm the wait, and moves on to the next wave. Wave 1 of every method also
 * sets _playerController.BeginLevel to true. After the final wave's calls each method sets
 * _allWavesSpawned and ends. These methods read _waveCounter but never write it, so they only
 * advance when other members change it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

public partial class LevelFirstEntrance : LevelManager {


    /// <summary>
    /// Runs seven waves. Each wave is a wait loop, then a guarded batch of spawns, then a copy of
    /// _waveCounter into _currentWave. The method ends by setting _allWavesSpawned. No wave spawns
    /// until _waveCounter first differs from _currentWave.
    /// </summary>
    IEnumerator Level3(){
        
       // Yields once per pass, so the game keeps running while this waits. The loop only exits
       // once some other member changes _waveCounter or _currentWave, because nothing in this
       // method writes _waveCounter.
       while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }

        //WAVE 1
        if(_currentWave!=_waveCounter){
            // All three wave-1 calls pass 0f as the fifth argument. The two Fury calls differ only
            // in the third argument, 1 and 5.
            SpawnEnemySpirit("Fury",3,1,1f,0f,WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat",7,3,1f,0f,WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",3,5,1f,0f,WSStatic.GetScaleSpiritLevel(4), 1f);
            
           
            // Set only in wave 1, after the first batch of spawn calls has been issued. Later
            // waves leave BeginLevel as it is.
            _playerController.BeginLevel = true;

            // Re-arms the next wait loop. For example, with _currentWave 0 and _waveCounter 1,
            // this wave spawns and _currentWave becomes 1. The next loop then waits until
            // _waveCounter is no longer 1. If _waveCounter jumps by two between polls, only one
            // wave still spawns per change.
            _currentWave = _waveCounter;
        }

       
        // Same wait as before wave 1. The if that follows repeats this loop's condition and holds
        // when reached, because no yield lies between them.
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }
        
        //WAVE 2
        if(_currentWave!=_waveCounter){

            // Unlike wave 1, this batch does not touch BeginLevel; only the spawn calls and the
            // copy into _currentWave run.
            SpawnEnemySpirit("Fury",3,5,1f,0f,WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat",7,1,1f,0f,WSStatic.GetScaleSpiritLevel(2), 1f);
            // These two Magicat calls are identical except for the fifth argument, 7f against 0f.
            SpawnEnemySpirit("Magicat",4,4,1f, 7f,WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat",4,4,1f,0f,WSStatic.GetScaleSpiritLevel(3), 1f);
            


            // Without this copy, the next wait loop would exit at once and wave 3 would follow
            // wave 2 with no change in _waveCounter.
            _currentWave = _waveCounter;

        }

        // Wave 3 starts only after _waveCounter changes again from the value copied in wave 2.
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }


        // The wave 3 marker comment sits inside this block rather than above it, unlike the other
        // waves.
        if(_currentWave!=_waveCounter){

           
            //WAVE 3

            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            // The first five calls differ only in the third argument, 1 through 5, and all pass
            // GetScaleSpiritLevel(1) and 0f.
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            
            // This second group repeats the same five third arguments with 15f as the fifth
            // argument and GetScaleSpiritLevel(3) in place of (1).
            SpawnEnemySpirit("Fury",1,1,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,2,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,3,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,4,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,5,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
        
        


            // Copied after all ten calls are issued, so the whole wave 3 batch belongs to one
            // counter change.
            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 4
        if(_currentWave!=_waveCounter){
            
            // This call and the last call of the wave pass a plain 4 and 0.5f in the last two
            // positions instead of a GetScaleSpiritLevel result and 1f. Their fourth argument is
            // 0f.
            SpawnEnemySpirit("SneakyCat",10,1,0f,1f, 4, 0.5f);
            SpawnEnemySpirit("Fury",4,2,1f,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // The only wave 4 call with 15f in the fifth position.
            SpawnEnemySpirit("Fury",2,5,1f,15f, WSStatic.GetScaleSpiritLevel(1), 1f); 
            SpawnEnemySpirit("SneakyCat",10,4,0f,5f, 4, 0.5f);
            

            _currentWave = _waveCounter;

        }

             
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
         
        // WAVE 5
        if(_currentWave!=_waveCounter){


            // The first ten calls repeat wave 3's ten calls, except that the fifth call of the
            // second group uses 25f instead of 15f.
            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            
            SpawnEnemySpirit("Fury",1,1,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,2,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,3,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,4,1,15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            // From here three calls use 25f as the fifth argument. The last two are additions over
            // wave 3, with GetScaleSpiritLevel(1).
            SpawnEnemySpirit("Fury", 1, 5, 1, 25f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        // WAVE 6
        if(_currentWave!=_waveCounter){

            // The two Fury calls use third arguments 1 and 5 with fifth arguments 0f and 9f.
            SpawnEnemySpirit("Fury",2,1,1,0f,WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",2,5,1,9f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // The second argument of 10 is the largest in this wave.
            SpawnEnemySpirit("Magicat", 10, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 4, 1, 7f, WSStatic.GetScaleSpiritLevel(3), 1f);
        
           
            _currentWave = _waveCounter;

        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 7
        if(_currentWave!=_waveCounter){
            // Wave 7 is a single call. In each of these methods, the final wave contains the only
            // call whose last argument is 2f.
            SpawnEnemySpirit("Fury", 10, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 2f);


            // There is no wait loop after this copy, so it does not gate anything further in this
            // method.
            _currentWave = _waveCounter;
        }

       // Set straight after the last wave's calls, without waiting for another change of
       // _waveCounter.
       _allWavesSpawned = true;

    }

    //############
    //#  EASY
    //############
    IEnumerator Level4Easy(){
        
       // Level4Easy runs eight waves with the same wait, spawn and copy pattern as Level3. Its
       // waves share enemy names and the third, fourth and fifth arguments call by call with
       // Level4, which follows below.
       while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }

        //WAVE 1
        if(_currentWave!=_waveCounter){

            // Both Magicat calls use second argument 10 and differ in third argument (1, 3) and
            // level value (1, 3).
            SpawnEnemySpirit("Magicat", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Magicat", 10, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            
            // As in Level3, BeginLevel is set only here in wave 1, after the wave's spawns.
            _playerController.BeginLevel = true;

            _currentWave = _waveCounter;
        }

       
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }
        
        //WAVE 2
        if(_currentWave!=_waveCounter){
  
             SpawnEnemySpirit("Magicat", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // The only call in this wave with a nonzero fifth argument (4f).
            SpawnEnemySpirit("SneakyCat", 5, 2, 1, 4f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);  
            SpawnEnemySpirit("Magicat",2,4,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
          

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }


        if(_currentWave!=_waveCounter){

           
            //WAVE 3

            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            // GetScaleSpiritLevel inputs alternate 1, 2, 1, 2, 1 across third arguments 1 through
            // 5.
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            
            // The second group of five uses second argument 3 and fifth argument 15f. Only the
            // middle call raises the level input to 3.
            SpawnEnemySpirit("Fury", 3, 1, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 3, 3, 1, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
        


            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 4
        if(_currentWave!=_waveCounter){
           
            // Like Level3 wave 4, the three SneakyCat calls pass plain numbers (3, 2, 1) in the
            // sixth position and 1 as the last argument.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1, 1f, 3, 1);
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(3), 1f); 
            // The largest second argument in this wave, 15, paired with the latest fifth argument,
            // 10f.
            SpawnEnemySpirit("SneakyCat", 15, 2, 1, 10f, 2, 1);
            SpawnEnemySpirit("SneakyCat", 10, 4, 1, 5f, 1, 1);
            
            _currentWave = _waveCounter;
        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

             
        //WAVE 5
        if(_currentWave!=_waveCounter){
         

            SpawnEnemySpirit("Fury",10,1,1f,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // Fourth argument 4 here, where most calls in this method pass 1.
            SpawnEnemySpirit("Magicat", 3, 2, 4, 3f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1, 5f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // 25f is the largest fifth argument in wave 5.
            SpawnEnemySpirit("Fury",4,5,1,25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        // WAVE 6
        if(_currentWave!=_waveCounter){

            // Level inputs alternate 2, 1, 2, 1, 2, the reverse of wave 3's first group.
            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            
            // The second group keeps the alternation and uses 3 and 15f in place of 1 and 0f.
            SpawnEnemySpirit("Fury",3,1,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,2,1,15f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",3,3,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,4,1,15f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",3,5,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
           
            _currentWave = _waveCounter;

        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 7
        if(_currentWave!=_waveCounter){
            
            // Uses the same names and third arguments as wave 2. The second arguments and the last
            // Magicat's level input change.
            SpawnEnemySpirit("Magicat", 7, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 1, 4f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat",4,4,1,0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            

            _currentWave = _waveCounter;
        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

        //WAVE 8
        if(_currentWave!=_waveCounter){
             
            // Final wave: the Fury call with 2f as its last argument. The three calls after it use
            // fourth argument 5.
            SpawnEnemySpirit("Fury", 13, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 2f);
            SpawnEnemySpirit("Magicat", 3, 4, 5, 3f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 5, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 5, 5f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 5, 1, 1, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            
           

            _currentWave = _waveCounter;
        }

       // Marks the end of spawning for Level4Easy as soon as wave 8's calls return.
       _allWavesSpawned = true;

    }

    /// <summary>
    /// Eight waves whose calls match Level4Easy call by call in enemy name and third, fourth, fifth
    /// and last arguments. The two differ only in some second arguments and sixth-position values.
    /// </summary>
    IEnumerator Level4(){

        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }

        //WAVE 1
        if(_currentWave!=_waveCounter){

            SpawnEnemySpirit("Magicat", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat", 10, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            // Compared with Level4Easy wave 1, this Fury call uses 2 in place of 1 and
            // GetScaleSpiritLevel(5) in place of (2).
            SpawnEnemySpirit("Fury", 2, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            
            _playerController.BeginLevel = true;

            _currentWave = _waveCounter;
        }

       
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }
        
        //WAVE 2
        if(_currentWave!=_waveCounter){
  
            SpawnEnemySpirit("Magicat", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            // SneakyCat and Fury here use GetScaleSpiritLevel(5), where Level4Easy wave 2 uses
            // (2).
            SpawnEnemySpirit("SneakyCat", 5, 2, 1, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);  
            SpawnEnemySpirit("Magicat",4,4,1,0f, WSStatic.GetScaleSpiritLevel(3), 1f);

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }


        // As in the other methods, the wave 3 marker comment sits inside the block.
        if(_currentWave!=_waveCounter){

           
            //WAVE 3

            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // All five first-group calls use GetScaleSpiritLevel(5). The second group, from third
            // argument 1 to 5, uses (2).
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            
            SpawnEnemySpirit("Fury",3,1,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,2,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,3,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,4,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,5,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
        


            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 4
        if(_currentWave!=_waveCounter){
           
            // Passes a plain 5 in the sixth position, where Level4Easy passes 3.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1, 1f, 5, 1);
            // GetScaleSpiritLevel(8) is the largest input in Level4.
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(8), 1f); 
            SpawnEnemySpirit("SneakyCat", 15, 2, 1, 10f, 2, 1);
            SpawnEnemySpirit("SneakyCat", 10, 4, 1, 5f, 2, 1);
            
            _currentWave = _waveCounter;
        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

             
        //WAVE 5
        if(_currentWave!=_waveCounter){
         

            // Second argument 20 where Level4Easy wave 5 has 10. The trailing Fury call also rises
            // from 4 to 10.
            SpawnEnemySpirit("Fury",20,1,1f,0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 4, 3f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",10,5,1,25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        // WAVE 6
        if(_currentWave!=_waveCounter){

            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,3,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,4,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",1,5,1,0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            
            SpawnEnemySpirit("Fury",3,1,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,2,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,3,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,4,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury",3,5,1,15f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
           
            _currentWave = _waveCounter;

        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 7
        if(_currentWave!=_waveCounter){
            
            // The four calls are identical to wave 2 of this method.
            SpawnEnemySpirit("Magicat", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 1, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat",4,4,1,0f, WSStatic.GetScaleSpiritLevel(3), 1f);
        
           
            _currentWave = _waveCounter;
        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

        //WAVE 8
        if(_currentWave!=_waveCounter){
            
            // Final wave: second argument 20 and GetScaleSpiritLevel(5), where Level4Easy has 13
            // and (2). The last argument 2f is the same.
            SpawnEnemySpirit("Fury", 20, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 3, 4, 5, 3f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 5, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 5, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 10, 1, 1, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);

            _currentWave = _waveCounter;
        }

        // Set only after all eight waves have run their calls.
        _allWavesSpawned = true;

    }

    /// <summary>
    /// Level5Easy runs nine waves, one more than the other easy method, in the same wait, spawn and
    /// copy pattern.
    /// </summary>
    IEnumerator Level5Easy(){
        
       while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }

        //WAVE 1
        if(_currentWave!=_waveCounter){
            // The two SneakyCat calls differ only in the third argument (3, 4), both with
            // GetScaleSpiritLevel(4).
            SpawnEnemySpirit("Magicat", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            // These two Fury calls are identical except for the fifth argument, 5f against 0f.
            SpawnEnemySpirit("Fury", 1, 5, 1, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);

            _playerController.BeginLevel = true;

            _currentWave = _waveCounter;
        }

       
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
        }
        
        //WAVE 2
        if(_currentWave!=_waveCounter){

            // Wave 2 calls use fifth argument 0f, except SneakyCat with 4f, and level inputs of 3
            // throughout.
            SpawnEnemySpirit("Magicat", 7, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 1, 1, 4f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f); 
            SpawnEnemySpirit("Fury", 4, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }


        // Wave 3, with no marker comment. Fury calls use fifth arguments 5f to 7f. The Magicat and
        // SneakyCat calls use 13f to 24f.
        if(_currentWave!=_waveCounter){

            // These four calls pass the last argument as the integer 1; the fifth Fury call passes
            // 1f.
            SpawnEnemySpirit("Fury",2,1,1f,5f, WSStatic.GetScaleSpiritLevel(3), 1);
            SpawnEnemySpirit("Fury",1,2,1,5f, WSStatic.GetScaleSpiritLevel(3), 1);
            SpawnEnemySpirit("Fury",2,3,1,6f, WSStatic.GetScaleSpiritLevel(3), 1);
            SpawnEnemySpirit("Fury",1,4,1,6f, WSStatic.GetScaleSpiritLevel(3), 1);
            SpawnEnemySpirit("Fury", 2, 5, 1, 7f, WSStatic.GetScaleSpiritLevel(3), 1f);
            
            // Magicat fifth arguments step 13f, 18f, 24f across third arguments 1, 3, 5.
            SpawnEnemySpirit("Magicat", 4, 1, 1, 13f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1, 18f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Magicat", 4, 5, 1, 24f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 2, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 8, 4, 1, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
        
        


            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 4
        if(_currentWave!=_waveCounter){
           
            // Matches Level4Easy wave 4 except for Fury's level input and the last SneakyCat call.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1, 1f, 3, 1);
            SpawnEnemySpirit("Fury",1,2,1,0f, WSStatic.GetScaleSpiritLevel(5), 1f); 
            SpawnEnemySpirit("SneakyCat", 15, 2, 1, 10f, 2, 1);
            // Second argument 4 and sixth-position 2, where Level4Easy has 10 and 1.
            SpawnEnemySpirit("SneakyCat", 4, 4, 1, 5f, 2, 1);
            
            _currentWave = _waveCounter;
        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

             
        //WAVE 5
        if(_currentWave!=_waveCounter){
         

            // The calls after Fury use fourth argument 2 and GetScaleSpiritLevel(1).
            SpawnEnemySpirit("Fury",20,3,1f,0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            // Uses fifth argument 3f, while the Magicat call after it uses 0f.
            SpawnEnemySpirit("Magicat", 3, 1, 2, 3f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 2, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 4, 2, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury",4,1,1,25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            
            

            _currentWave = _waveCounter;

        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        // WAVE 6
        if(_currentWave!=_waveCounter){

            // A single group of five Fury calls whose fifth arguments rise 0f, 2f, 7f, 12f, 12f.
            SpawnEnemySpirit("Fury",1,1,1f,0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,2,1,2f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,3,1,7f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,4,1,12f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury",1,5,1,12f, WSStatic.GetScaleSpiritLevel(3), 1f);
            
           
            _currentWave = _waveCounter;

        }
        
        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }
        
        //WAVE 7
        if(_currentWave!=_waveCounter){
            
            // Second arguments here (4, 4, 3, 4) are smaller than in Level4Easy's matching wave.
            SpawnEnemySpirit("Magicat", 4, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 1, 1, 4f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat",4,4,1,0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            

            _currentWave = _waveCounter;
        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

        //WAVE 8
        if(_currentWave!=_waveCounter){
             
            // Both wave 8 calls use fifth argument 2f and differ in second, third and level
            // values.
            SpawnEnemySpirit("Fury", 5, 1, 1, 2f, WSStatic.GetScaleSpiritLevel(4), 1f);
            // GetScaleSpiritLevel(10) is the largest input passed to it in these methods.
            SpawnEnemySpirit("Fury", 4, 4, 1, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            

            _currentWave = _waveCounter;
        }

        while(_currentWave==_waveCounter ){
            yield return _waitForSeconds;
            
        }

        //WAVE 9
        if(_currentWave!=_waveCounter){
             
            // Final wave: the call with 2f as its last argument. The three after it use fourth
            // argument 5.
            SpawnEnemySpirit("Magicat", 20, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(3), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 5, 3f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 2, 5, 5, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5, 7f, WSStatic.GetScaleSpiritLevel(7), 1f);
            
           

            _currentWave = _waveCounter;
        }

       // Set right after wave 9's calls, ending Level5Easy.
       _allWavesSpawned = true;

    }

}
