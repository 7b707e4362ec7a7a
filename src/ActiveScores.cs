/*
 * Unlocks achievements at Start from the level flags in StaticClass. Each set flag triggers one
 * independent unlock call, so several achievements can unlock in one pass.
 */
using UnityEngine;

public class ActiveScores : MonoBehaviour{
	public void Start(){
		PlayGameServices.enableDebugLog(true);
		print (" < - init googleusercontent ");
		ChequearLogros();
	}
	
    /// <summary>
    /// These checks run on every Start, so achievements that are already unlocked are requested
    /// again. The first five checks read nivelHabilitado; the rest read nivelGanado.
    /// </summary>
    void ChequearLogros(){      
     if(StaticClass.nivelHabilitado[2]){
      PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_1",true);
     } 
     if(StaticClass.nivelHabilitado[4]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_2",true);
		 }
		 if(StaticClass.nivelHabilitado[7]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_3",true);
		 }
	   if(StaticClass.nivelHabilitado[5]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_4",true);
		 }
		 if(StaticClass.nivelHabilitado[9]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_5",true);
		 }
 	 	 if(StaticClass.nivelGanado[12]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_6",true);
		 }
		 if(StaticClass.nivelGanado[24]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_7",true);
		 }
		 if(StaticClass.nivelGanado[18]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_8",true);
		 }
		 if(StaticClass.nivelGanado[30]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_9",true);
		 }
 	 	 if(StaticClass.nivelGanado[19]){
			 PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_10",true);
		 }		   	
    }
}
