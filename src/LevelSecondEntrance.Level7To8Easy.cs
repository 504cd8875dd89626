using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelSecondEntrance : LevelManager 
{
	/// <summary>
	/// Runs fifteen waves in a fixed order, one per change of _waveCounter. Each wave blocks in its
	/// while loop, spawns its groups, then copies _waveCounter into _currentWave so the next loop
	/// blocks again. If the two counters already differ when the coroutine starts, the first wave
	/// spawns without waiting.
	/// </summary>
	IEnumerator Level7()
	{
		//	--	first wave 1
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		// The counters are compared once per _waitForSeconds yield, so a signal raised between
		// polls is acted on at the next poll, not the moment it is raised.
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 	10,    1,    1f,   0f,  	WSStatic.GetScaleSpiritLevel(17),	1 );
			// Every call in Level7 passes level 17; only speed varies between 1 and 2 from
			// group to group.
			SpawnEnemySpirit( "EvilBunny", 5,     5,    1f,   2f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5,4,    1f,   2f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 2,2,    1f,   1f,	WSStatic.GetScaleSpiritLevel(17),	1 );

			// The player's level begins only after the first wave's spawn calls have been made; no
			// later wave sets BeginLevel again.
			_playerController.BeginLevel = true;
			// Assigning rather than incrementing means that if _waveCounter advanced by two or
			// more between polls, only this one wave is spawned for all of those advances, and the
			// next wave waits for a fresh change.
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 2, 1,    12f,   0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			// Lanes 1 to 5 each get two creatures with interval 12, staggered by delay 0, 1, 3, 4
			// and 5, before the trio at delay 19.
			SpawnEnemySpirit( "EvilBunny", 2,      2,    12f,   1f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 2, 3,    12f,   3f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "EvilBunny", 2,      4,    12f,   4f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 2, 5,    12f,   5f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			
			// This trio at delay 19 in lanes 2, 4 and 5 recurs unchanged at the end of the sixth
			// wave.
			SpawnEnemySpirit( "EvilBunny", 3,2,   		  1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 3,4,    	1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Fury",           3,5,    	1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );
			
			

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 	6,   3,			2,   0f,    WSStatic.GetScaleSpiritLevel(17),	1 );
			// The Leapie call above passes interval as the int 2, which converts implicitly to the
			// float 2f.
			SpawnEnemySpirit( "MysticSquirrel", 10,2,    	 1f,    6f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 5,1,     			  2f,    5f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 4,4,     			1f,    14f,	WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 10,1,  1f,    0f,  WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Fury",10,3,   1f,    3f,  WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "EvilBunny", 10,5,    1f,    6f,  WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Fury",           10,     2,   2f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 6,     3,    1f,    3f,	WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "Leapie", 5,    4,    			  2f,    6f,	WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 7,   1,   3f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 		7,   5,   2f,    6f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			
			// Same trio as the end of the second wave, so editing one does not change the other.
			SpawnEnemySpirit( "EvilBunny", 3,2,   		  1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 3,4,    	1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Fury",           3,5,    	1f,    19f,WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 1,1,     12f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			// With one creature per lane from 1 to 5 and delay stepping by one second from 0 to
			// 4, this opening sweeps across the lanes before the four-creature groups at delay
			// 14.
			SpawnEnemySpirit( "Leapie", 		1,2,     12f,    1f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 1,3,     12f,    2f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 		1,4,     12f,    3f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 1,5,     12f,    4f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			
			// Only lane 1 in this group of four uses speed 2; lanes 2, 4 and 5 use 1, and lane 3
			// gets no group here.
			SpawnEnemySpirit( "MysticSquirrel", 4,1,   		  1f,    14f,WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "Leapie", 		4,2,   		  1f,    14f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "EvilBunny",      4,4,    	1f,    14f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,5,    	1f,    14f,WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		// In this wave no group has delay below 17; lanes 1, 2 and 3 start 2 seconds apart (17,
		// 19, 21) and the Magicat group in lane 5 starts at 25.
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 7,   1,   1f,    17f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 		7,   2,   1f,    19f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 7,3,   		 1f,    21f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 5,5,   		  1f,   25f,    WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Fury", 			4,   2,   2f,    2f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			// The Fury group above and this MysticSquirrel group share lane 2, separated by delay
			// 2 and 20.
			SpawnEnemySpirit( "MysticSquirrel",  4,   2,   2f,    20f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			// The two Leapie groups open lanes 1 and 5 together at delay 0 and differ only in
			// speed.
			SpawnEnemySpirit( "Leapie", 		4,1,   		  2f,    0f,WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "Leapie", 4,5,   		  2f,    0f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5,      4,    	2f,    2f,	WSStatic.GetScaleSpiritLevel(17),	2 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 4,1,   		  1f,    0f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 4,2,   		 1f,   4f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 4,3,   		  1f,    8f,WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "MysticSquirrel", 4,4,	1f,    12f,WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie",      4,5,   	1f,    15f,WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 5,   1,   		 2f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel",10,   2,    1f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "EvilBunny", 5,    4,    	1f,    12f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 2 ,1,    		10f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 2,   2,    	10f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel",4,5,		1f,    2f,WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "MysticSquirrel", 4,2,    1f,    5f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,4,    1f,    5f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,3,   1f,    5f,	WSStatic.GetScaleSpiritLevel(17),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 4,4,   2f,    0f,	WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "Leapie", 3,2,   2f,   10f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Fury", 8,1,    1f,    8f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 8,5,    1f,    15f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 4,2,   1f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 9,1,   1f,    2f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 4,4,    1f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Magicat", 7,5,    1f,    14f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			// This Fury group shares lane 4 with the Leapie group two lines above, at delay 9
			// against 0; the interval here is the int 1, converted to 1f.
			SpawnEnemySpirit( "Fury", 10,4,    		1,    9f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 8,5,   2f,    0f,	WSStatic.GetScaleSpiritLevel(17),	2 );
			SpawnEnemySpirit( "Leapie", 3,1,   1f,    0f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 3,3,    1f,    5f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "Leapie", 3,2,    1f,    3f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 7,4,    1f,    18f,	WSStatic.GetScaleSpiritLevel(17),	1 );
			_currentWave = _waveCounter;
		}
		
		// Set as soon as the last wave's spawn calls return, without waiting for another change of
		// _waveCounter.
		_allWavesSpawned=true;
	}

	/// <summary>
	/// Same wave pattern as Level7, again fifteen waves, with level 14 for most groups and 18
	/// or 20 for a few.
	/// </summary>
	IEnumerator Level8Easy()
	{
		//	--	first wave 1
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 	2,1,    1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 	3,2,    		5f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5,3,    	1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 3,4,    			5f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 2,5,    	1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 			2,1,    		2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 			4,1,     		  1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 	5,2,     		  1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Magicat", 			5,5,     		  1f,    3f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 			4,3,     		  1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 2,2,     	  1f,    5f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 	1,3,       		  2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 3,2, 		  1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 	1,4,      		  2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 8,4,    	1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			// In Level8Easy every group at level 20 also uses speed 2, as here.
			SpawnEnemySpirit( "MysticSquirrel", 2,5,    1f,    5f,	WSStatic.GetScaleSpiritLevel(20),	2 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 	2,1,    2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 10,   1,    1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Fury", 			5,3,     		  4f,    3f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 5,   4,     		  3f,    6f,	WSStatic.GetScaleSpiritLevel(20),	2 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		// Single creatures enter lanes 2, 3, 4, 5 and 1 at delay 0, 2, 4, 6 and 8, then small
		// groups follow at delay 13 to 16.
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 1,2,   		  1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 1,3,     	  1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 1,4,     			  1f,    4f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 1,5,   		  1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 1,1,   		  1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Fury", 3,2,     				  1f,    13f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 3,3,  		  1f,    14f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 3,4,    			  1f,    15f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 1,5,    			  2f,    16f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 4,3,		 4f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 2,3,   				  4f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,2,    	1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,4,    	1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 2,1,    			1f,    3f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 2,5,    		1f,    15f,	WSStatic.GetScaleSpiritLevel(20),	2 );


			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Fury", 		4,   1,    		1f,    7f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,	2,    		  1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 3,   3,    		  1f,    7f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel",5,  4,    	1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Magicat", 4,  5,    		  2f,    7f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}

		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 5,2,   		  1f,    17f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 5,	1,    		  2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 1, 3,    			  2f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 8,  3,    1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Fury", 3,  4,    			 1f,    2f,	WSStatic.GetScaleSpiritLevel(20),	2 );
			SpawnEnemySpirit( "Magicat", 4,  5,    			 5f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 		2,5,   		  2f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 8,  1,    1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 4,  2,    1f,    8f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 2,   4, 		  1f,    5f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			// Interval 10 on a four-creature group in lane 5 at delay 17, the last group in this
			// wave to start.
			SpawnEnemySpirit( "MysticSquirrel", 4,   5,   10f,    17f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 		2,1,    	2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 	3,2,   		  1f,    10f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 		4,3,  		  2f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 	2, 4, 		  1f,    15f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Leapie", 		1,  5,    	2f,    4f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 5,1,   		  2f,   0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 10,   2,    1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 	3,   4,    		  1f,    5f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "Magicat", 		2,   3,    		 1f,    10f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 	5,   5,    		  1f,    15f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Magicat", 	4,1,    1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 5,4,    		   1f,    4f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5,1,     1f,    10f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel",7,2,    1f,    10f,	WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Fury", 		10,  4,    		 2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5, 3,   		  1f,    5f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5, 5,   		  1f,    10f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "MysticSquirrel", 	1, 1,   		  1f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 	1, 2,    1f,    2f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 	1, 3,    	 1f,    4f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 	1, 4,      1f,    6f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			// The only group in Level8Easy at level 18, in lane 5 with speed 1.
			SpawnEnemySpirit( "MysticSquirrel", 	1, 5,    	1f,    8f,	WSStatic.GetScaleSpiritLevel(18),	1 );
			
			SpawnEnemySpirit( "Fury",         		2,   1,   	 1f,    13f,WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel",      4,   2,  	 1f,    14f,WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "EvilBunny", 2,     3,    	 1f,    15f,WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel",      4,   4,    1f,    14f,WSStatic.GetScaleSpiritLevel(14),	1 );

			_currentWave = _waveCounter;
		}
		while( _currentWave == _waveCounter ) yield return _waitForSeconds;
		if( _currentWave != _waveCounter )
		{
			//							name 		  count	row  interval	delay		level						speed
			SpawnEnemySpirit( "Leapie", 	6,5,    	2f,    0f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 5,4,    1f,    5f,	WSStatic.GetScaleSpiritLevel(14),	1 );
			SpawnEnemySpirit( "MysticSquirrel", 	10,  2,     1f,    5f,	WSStatic.GetScaleSpiritLevel(20),	2 );
			_currentWave = _waveCounter;
		}
		// As in Level7, set right after the final wave's calls, with no wait on _waveCounter
		// afterwards.
		_allWavesSpawned=true;
	}
}
