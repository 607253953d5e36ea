using System;
using UnityEngine;

[System.Serializable]
public class InfoPartidosPorFecha {
	/* Arreglo indexado por el número de fecha, y que contiene un SimpleVector con los ID's
     * de los equipos que juegan esa fecha.
     */
	public SimpleVector[] partidos_por_fecha;
	// Arreglo indexado por el número de fecha, que puede contener null o un valor SimpleVector con los marcadores predefinidos
	// para la fecha.
	public SimpleVector[] marcadores_por_fecha;

	public InfoPartidosPorFecha() {
	}
	
	/// <summary>
	/// Every fecha starts with (-1, -1) as its score, which hasDefaultScore reads as "no predefined
	/// score".
	/// </summary>
	public InfoPartidosPorFecha( SimpleVector[] _p ) {
		SimpleVector[] m = new SimpleVector[ _p.Length ];
		for( int i = 0; i < m.Length; i ++ ) {
			m[i] = new SimpleVector( -1, -1 );
		}
		this.Set( _p, m );
	}

	public InfoPartidosPorFecha( SimpleVector[] _p, SimpleVector[] _m ) {
		this.Set( _p, _m );
	}
	
	public virtual void Set( SimpleVector[] _p, SimpleVector[] _m ) {
		partidos_por_fecha = _p;
		marcadores_por_fecha = _m;
	}

	/* Devuelve el ID del rival para el ID del equipo _team pasado por parámetro
	 */
	public virtual int getRivalForTeam( int _team ) {
		// The first pair holding _team decides the rival; a team missing from every pair gives 0.
		for( int i = 0; i < partidos_por_fecha.Length; i ++ ) {
			if( partidos_por_fecha[i].x == _team ) {
				return (int) partidos_por_fecha[i].y;
			}
			else if( partidos_por_fecha[i].y == _team ) {
				return (int) partidos_por_fecha[i].x;
			}
		}
		
		// No debería pasar
		return 0;
	}
	
	/* Devuelve si el marcador para el número de partido pasado como parámetro está predefinido
	 */
	public virtual bool hasDefaultScore( int _match ) {
		// A _match at or past the array's end counts as having no predefined score.
		if( this.marcadores_por_fecha.Length > _match ) {
			return marcadores_por_fecha[ _match ].x != -1;
		}
		return false;
	}
}
